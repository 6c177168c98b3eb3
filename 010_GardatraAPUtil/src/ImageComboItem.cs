/*
 * Holds the data for one entry of an image combo box: its text, an image index, a mark flag, a
 * fore color and a free tag object. Each longer constructor sets one more of these, and ToString
 * returns the text, which list controls use for display.
 */
using System.Drawing;

namespace Gardatra.APUtil
{
	public class ImageComboItem
	{
		/// <summary>
		/// Stays -1 when no index is passed; the class never checks the value against any image
		/// list.
		/// </summary>
		private int imageindex = -1;
		/// <summary>
		/// Transparent is kept unless a constructor or ForeColor supplies a color.
		/// </summary>
		private Color forecolor = Color.FromKnownColor(KnownColor.Transparent);
		private bool mark = false;
		private object tag = null;
		private string text = null;

		public ImageComboItem(){}

		public ImageComboItem(string Text)
		{
			this.text = Text;
		}

		public ImageComboItem(string Text,int ImageIndex)
		{
			text = Text;
			imageindex = ImageIndex;
		}

		public ImageComboItem(string Text,int ImageIndex, bool Mark)
		{
			text = Text;
			imageindex = ImageIndex;
			mark = Mark;
		}

		public ImageComboItem(string Text,int ImageIndex, bool Mark, Color ForeColor)
		{
			text = Text;
			imageindex = ImageIndex;
			mark = Mark;
			forecolor = ForeColor;
		}

		public ImageComboItem(string Text,int ImageIndex, bool Mark, Color ForeColor, object Tag)
		{
			text = Text;
			imageindex = ImageIndex;
			mark = Mark;
			forecolor = ForeColor;
			tag = Tag;
		}

		public Color ForeColor
		{
			get {return forecolor;}
			set {forecolor = value;}
		}

		public int ImageIndex
		{
			get {return imageindex;}
			set {imageindex = value;}
		}

		public bool Mark
		{
			get {return mark;}
			set {mark = value;}
		}

		public object Tag
		{
			get {return tag;}
			set {tag = value;}
		}

		public string Text
		{
			get {return text;}
			set {text = value;}
		}

		public override string ToString()
		{
			// Returns null for an item built with the parameterless constructor whose Text was
			// never set.
			return(text);
		}
	}
}
