using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gardatra.APUtil
{
	/// <summary>
	/// Displays ImageComboItems with images in a DrawItem event.
	/// </summary>
	public class ImageCombo:ComboBox
	{
		ImageList imgs = new ImageList();

		public ImageCombo()
		{
			// Owner drawing is needed for OnDrawItem to run with fixed item heights.
			DrawMode = DrawMode.OwnerDrawFixed;
		}

		/// <summary>
		/// The ImageList containing Images for the ImageComboItems
		/// </summary>
		public ImageList ImageList
		{
			get { return imgs; }
			set { imgs = value; }
		}

		protected override void OnDrawItem(DrawItemEventArgs e) {

			e.DrawBackground();
			e.DrawFocusRectangle();

			// Index -1 draws the edit part with the control's own text.
			if (e.Index < 0) {
				e.Graphics.DrawString(Text, e.Font, new SolidBrush(e.ForeColor), e.Bounds.Left+imgs.ImageSize.Width, e.Bounds.Top);
			} else if (Items[e.Index].GetType()==typeof(ImageComboItem)) {
				// do ImageComboItem Logic
				ImageComboItem item = (ImageComboItem)Items[e.Index];
				// Transparent marks "no own colour", so the item falls back to the list's colour.
				Color tempColor = (item.ForeColor!=Color.FromKnownColor(KnownColor.Transparent)?item.ForeColor:e.ForeColor);
				Font tempFont = (item.Mark==true?new Font(e.Font, FontStyle.Bold):e.Font);

				if (item.ImageIndex!=-1) {
					// image to the left
					ImageList.Draw(e.Graphics, e.Bounds.Left, e.Bounds.Top, item.ImageIndex);
					// Text always starts after one image width, with or without an image, so all
					// items line up.
					e.Graphics.DrawString(item.Text, tempFont, new SolidBrush(tempColor), e.Bounds.Left+imgs.ImageSize.Width, e.Bounds.Top);
				} else {
					// no image to the left
					e.Graphics.DrawString(item.Text, tempFont, new SolidBrush(tempColor), e.Bounds.Left+imgs.ImageSize.Width, e.Bounds.Top);
				}
			} else {
				// simple text
				e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), e.Bounds.Left+imgs.ImageSize.Width, e.Bounds.Top);
			}

			base.OnDrawItem (e);
		}
	}
}
