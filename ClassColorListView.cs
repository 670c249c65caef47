/*
 * A list view that shows a color swatch next to each color name, used as a color picker. The
 * constructor paints one 30×13 swatch for each entry of Colors into an image list. It then adds
 * one item per name and picks that item's icon through ColorIndex.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORNEREL
{
	public class ClassColorListView : ListView
	{
		private ImageList	m_ilistColorImages;

		public ClassColorListView(string[] ColorNames, int[] ColorIndex, Color[] Colors)
		{
			Font						= new Font("Arial", 10, FontStyle.Regular);

			m_ilistColorImages			= new ImageList();
			m_ilistColorImages.ImageSize = new Size(30,13);
			this.Size = new Size(160,375);
			this.Visible = true;
			this.Activation = ItemActivation.TwoClick;
			this.SmallImageList = m_ilistColorImages;
			this.View = View.SmallIcon;
			this.FullRowSelect = true;
			this.HeaderStyle = ColumnHeaderStyle.None;
			this.Columns.Add("Color  Color Name",-2,HorizontalAlignment.Left);
			this.Name = "CVMColorListViewControl";

			const int Color_Image_Width = 30;
			const int Color_Image_Height = 13;

			// One scratch bitmap is reused: the border is drawn once, and each pass refills only
			// the inner rectangle, which lies inside that border.
			Bitmap bitmap = new Bitmap(Color_Image_Width, Color_Image_Height);
			Graphics store = Graphics.FromImage(bitmap);

			Pen blackPen = new Pen(Color.Black);
			Rectangle rect2 = new Rectangle(4,2, 24,10);
			Rectangle border = new Rectangle(3,1, 25,11);

			store.Clear(Color.White);

			store.DrawRectangle(blackPen, border);

			Brush brush;
			for(int i=0; i<Colors.Length; i++)
			{
				brush = new SolidBrush(Colors[i]);
				store.FillRectangle(brush, rect2);
				// Copying the bitmap keeps the current swatch, because the scratch image is
				// painted over on the next pass.
				m_ilistColorImages.Images.Add(new Bitmap(bitmap));
			}

			store.Dispose();
			bitmap.Dispose();

			// Add the sub items 
			this.BeginUpdate();
			for (int Index=0; Index<ColorNames.Length; Index++) 
			{
				ListViewItem myItem = new ListViewItem();
				myItem.Text = ColorNames[Index];
				// ColorIndex needs at least as many entries as ColorNames, and each value must be
				// a valid position in Colors.
				myItem.ImageIndex = ColorIndex[Index];
				this.Items.Add(myItem);
			}
			this.EndUpdate();
		}
	}
}
