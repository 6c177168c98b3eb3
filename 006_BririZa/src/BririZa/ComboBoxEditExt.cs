/*
 * Extends the DevExpress combo box with group header rows that cannot be chosen. AddGroupHeader
 * stores each header as a GroupHeaderItem whose caption carries a four-character marker. The
 * DrawItem handler strips that marker and paints the header bold with an optional image. CloseUp
 * refuses a header as the chosen value, and CustomDisplayText shows empty text for one. Typing is
 * disabled, and arrow keys and the mouse wheel are swallowed while the list is closed, so the
 * value changes only by picking from the open list.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace BririZa
{
	public class ComboBoxEditExt : ComboBoxEdit
	{
		/// <summary>
		/// AddGroupHeader puts this prefix and a literal "1" in front of every header caption;
		/// DrawItem removes those four characters again before drawing.
		/// </summary>
		private const string _LINE_INDICATOR = "---";
		
		/// <summary>
		/// Holds a header row; once in the list its Caption already carries the marker, so ToString
		/// returns the prefixed text.
		/// </summary>
		public class GroupHeaderItem
		{
			public GroupHeaderItem(string caption, Image headerImage)
			{
				this.Caption = caption;
				this.HeaderImage = headerImage;
			}

			public string Caption { get; set; }
			public Image HeaderImage { get; set; }

			public override string ToString()
			{
				if (Caption != null)
				{
					return Caption;
				}
				return base.ToString();
			}
		}

		public ComboBoxEditExt()
		{
			// With typing disabled the value can only come from the list; the 20-pixel row height
			// is what DrawItem centres header text and the 16-pixel image in.
			Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			Properties.DropDownItemHeight = 20;
			this.DrawItem += ComboBoxEditExt_DrawItem;
			this.CloseUp += ComboBoxEditExt_CloseUp;
			this.CustomDisplayText += ComboBoxEditExt_CustomDisplayText;
		}

		/// <summary>
		/// Paints only header rows and leaves ordinary items to default drawing. The caption must
		/// start with the four-character marker: "Sales" is stored as "---1Sales" and drawn as
		/// "Sales". A header added through AddItem instead loses its first four characters, or
		/// throws if shorter. Text starts 2 pixels in, or 22 when an image sits before it, and both
		/// are centred vertically.
		/// </summary>
		private void ComboBoxEditExt_DrawItem(object sender, ListBoxDrawItemEventArgs e)
		{
			if (e.Item != null && e.Item is GroupHeaderItem)
			{
				GroupHeaderItem item = e.Item as GroupHeaderItem;
				e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
				string caption = item.Caption.Substring(_LINE_INDICATOR.Length + 1);
				SizeF size = e.Cache.CalcTextSize(caption, e.Appearance.Font);
				Rectangle r = e.Bounds;
				r.Location = new Point(r.X + 2 + (item.HeaderImage == null ? 0 : 20), r.Top + (int)((r.Height / 2) - size.Height / 2));
				Rectangle imageBounds = new Rectangle(e.Bounds.X + 2, e.Bounds.Top + (e.Bounds.Height / 2 - (16 / 2)), 16, 16);
				if (item.HeaderImage != null)
				{
					e.Cache.DrawImage(item.HeaderImage, imageBounds);
				}

				e.Cache.DrawString(caption, e.Appearance.Font, Brushes.Black, r, StringFormat.GenericDefault);
				e.Handled = true;
			}
		}

		private void ComboBoxEditExt_CloseUp(object sender, CloseUpEventArgs e)
		{
			// Rejecting the value keeps the previous selection when the user clicks a header.
			if (e.Value != null && e.Value is GroupHeaderItem)
			{
				e.AcceptValue = false;
			}
		}

		private void ComboBoxEditExt_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
		{
			if (e.Value != null && e.Value is GroupHeaderItem)
			{
				e.DisplayText = string.Empty;
			}
		}

		public void AddItem(object item)
		{
			this.Properties.Items.Add(item);
		}

		public void AddItemRange(object[] items)
		{
			this.Properties.Items.AddRange(items);
		}

		public void AddItemRange(ICollection items)
		{
			this.Properties.Items.AddRange(items);
		}
		
		public void AddGroupHeader(string groupName)
		{
			this.AddGroupHeader(new GroupHeaderItem(groupName, null));
		}

		/// <summary>
		/// Adds a new item with the marked caption rather than the passed object, whose own Caption
		/// stays unchanged.
		/// </summary>
		public void AddGroupHeader(GroupHeaderItem headerItem)
		{
			this.Properties.Items.Add(new GroupHeaderItem(string.Format("{0}1{1}", _LINE_INDICATOR, headerItem.Caption), headerItem.HeaderImage));
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// With the list closed, arrow keys are suppressed so they cannot step the value;
			// inside the open list they still work.
			if (!this.IsPopupOpen)
			{
				switch (e.KeyCode)
				{
					case Keys.Up:
					case Keys.Down:
					case Keys.Left:
					case Keys.Right:
						e.SuppressKeyPress = true;
						break;
				}
			}
			base.OnKeyDown(e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			// The cast expects the wheel event to arrive as HandledMouseEventArgs; marking it
			// handled keeps the closed combo from scrolling its value.
			if (!this.IsPopupOpen)
			{
				((HandledMouseEventArgs)e).Handled = true;
			}
			base.OnMouseWheel(e);
		}
	}
}
