using System;
using System.Collections.Generic;
using System.ComponentModel;
using ValnoRo.Properties;

namespace ValnoRo.GridControls.Classes
{
	/// <summary>
	/// Column description that compares by ColumnName ignoring case. It can be saved to and
	/// restored from a single string.
	/// </summary>
	public class GridColumnInfo : IComparable<GridColumnInfo>, INotifyPropertyChanged
	{
		/// <summary>
		/// Field separator in SerializeToString output; a field value containing this text would
		/// shift the fields on load.
		/// </summary>
		private const string SEP = "<***>";

		private bool _actionButtonVisible;
		private bool _multiline;
		private string _formatString = "";

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// flag that indicates that a button is visible on the cell
		/// </summary>
		public bool ActionButtonVisible
		{
			get { return _actionButtonVisible; }
			// A column cannot have both an action button and multiline text; turning one on turns
			// the other off.
			set
			{
				_actionButtonVisible = value;
				if (_actionButtonVisible)
				{
					Multiline = false;
				}
				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs("ActionButtonVisible"));
				}
			}
		}

		/// <summary>
		/// the alignment of text in a column can be specified. values must be exist in GridColumnAlignment
		/// </summary>
		public GridColumnAlignment Alignment { get; set; }

		/// <summary>
		/// alternate column display name
		/// </summary>
		public string AlternateColumnDisplayName { get; set; }

		/// <summary>
		/// Does the grid use the column for sorting in ascending (or descending order)
		/// </summary>
		public bool Ascending { get; set; }

		/// <summary>
		/// the display name for the column
		/// </summary>
		public string ColumnDisplayName { get; set; }

		/// <summary>
		/// the column name shown in the grid
		/// </summary>
		public string ColumnName { get; set; }

		/// <summary>
		/// is the width of the column flexible?
		/// </summary>
		public bool FixedSize { get; set; }

		/// <summary>
		/// the style of the column opening to the left, to the right or not at all
		/// </summary>
		public GridColumnFixedStyle FixedStyle { get; set; }

		/// <summary>
		/// the numeric filter style used for the user to select values associated with the column
		/// </summary>
		public NumberFilterStyle NumberFilterStyle { get; set; }

		/// <summary>
		/// the date filter style used for the user to select values associated with the column
		/// </summary>
		public DateFilterStyle DateFilterStyle { get; set; }

		/// <summary>
		/// if specified the formatting string to be used for the data in the column
		/// </summary>
		public string FormatString
		{
			get { return _formatString; }
			set
			{
				_formatString = value;
			}
		}

		/// <summary>
		/// is the column a custom user enterable column
		/// </summary>
		public bool IsCustomColumn { get; set; }
		
		/// <summary>
		/// is the column a symbol column?
		/// </summary>
		public bool IsSymbolColumn { get; set; }

		/// <summary>
		/// the maximum value for a progress bar (if data is displayed with a progress bar)
		/// </summary>
		public int MaxValueProgressBar { get; set; }

		/// <summary>
		/// the minimum value for a progress bar (if data is displayed with a progress bar)
		/// </summary>
		public int MinValueProgressBar { get; set; }

		/// <summary>
		/// can the text in the column go across multiple lines?
		/// </summary>
		public bool Multiline
		{
			get { return _multiline; }
			// Setting true clears ActionButtonVisible, which raises its own change event; the
			// extra event here means listeners see ActionButtonVisible reported twice.
			set
			{
				_multiline = value;
				if (_multiline)
				{
					ActionButtonVisible = false;
					if (PropertyChanged != null)
					{
						PropertyChanged(this, new PropertyChangedEventArgs("ActionButtonVisible"));
					}
				}
				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs("Multiline"));
				}
			}
		}

		/// <summary>
		/// should the there be a hover that displays the displayformat of the values stored in the column
		/// </summary>
		public bool ShowDisplayFormatAsTooltip { get; set; }

		/// <summary>
		/// should a progress bar be on display (good for visualising percentages or counts)
		/// </summary>
		public bool ShowProgressBar { get; set; }

		/// <summary>
		/// the screen order that the column appears on the grid
		/// </summary>
		public int VisibleIndex { get; set; }

		/// <summary>
		/// the sceen width of the column
		/// </summary>
		public int Width { get; set; }
		
		//-----------------------


		public string AlignmentString
		{
			// Text forms below use resource strings, so they vary with the UI language. Unknown
			// text maps to the default value.
			get { return GridColumnAlignment2String(Alignment); }
			set { Alignment = String2GridColumnAlignment(value); }
		}


		public string FixedStyleString
		{
			get { return GridColumnFixedStyle2String(FixedStyle); }
			set { FixedStyle = String2GridColumnFixedStyle(value); }
		}


		public string NumberFilterStyleString
		{
			get { return NumberFilterStyle2String(NumberFilterStyle); }
			set { NumberFilterStyle = String2NumberFilterStyle(value); }
		}


		public string DateFilterStyleString
		{
			get { return DateFilterStyle2String(DateFilterStyle); }
			set { DateFilterStyle = String2DateFilterStyle(value); }
		}

		/// <summary>
		/// stores the text to be displayed on the grid for a column in lieu of the database value
		/// where the user has override the options in the grid to justify text a different way
		/// </summary>
		public string DisplayString { get; set; }

		//----------------------------

		public GridColumnInfo(DataSourceInfo dataSourceInfo, string columnName, string columnDisplayName)
		{
			ColumnName	      = columnName;
			ColumnDisplayName = columnDisplayName;
			Multiline         = false;
		}


		public GridColumnInfo()
		{
		}

		//----------------------------

		// interface for sorting by name

		#region IComparable<GridColumnInfo> Members

		int IComparable<GridColumnInfo>.CompareTo(GridColumnInfo other)
		{
			// Throws NullReferenceException if other is null.
			return string.Compare(ColumnName, other.ColumnName, StringComparison.InvariantCultureIgnoreCase);
		}

		#endregion IComparable<GridColumnInfo> Members

		public override string ToString()
		{
			return ColumnDisplayName;
		}

		/// <summary>
		/// Enums are written by name and bools as True/False, giving 20 fields in the fixed order
		/// that DeserializeFromString reads back.
		/// </summary>
		public string SerializeToString()
		{
			return $"{ActionButtonVisible}{SEP}" +
			       $"{Alignment}{SEP}" +
			       $"{AlternateColumnDisplayName}{SEP}" +
			       $"{Ascending}{SEP}" +
			       $"{ColumnDisplayName}{SEP}" +
			       $"{ColumnName}{SEP}" +
			       $"{FixedSize}{SEP}" +
			       $"{FixedStyle}{SEP}" +
			       $"{NumberFilterStyle}{SEP}" +
			       $"{DateFilterStyle}{SEP}" +
			       $"{FormatString}{SEP}" +
			       $"{IsCustomColumn}{SEP}" +
			       $"{IsSymbolColumn}{SEP}" +
			       $"{MaxValueProgressBar}{SEP}" +
			       $"{MinValueProgressBar}{SEP}" +
			       $"{Multiline}{SEP}" +
			       $"{ShowDisplayFormatAsTooltip}{SEP}" +
			       $"{ShowProgressBar}{SEP}" +
			       $"{VisibleIndex}{SEP}" +
			       $"{Width}";
		}


		/// <summary>
		/// Input must not be null. A string without exactly 20 fields is ignored silently and
		/// leaves the object unchanged. A malformed field throws from Parse after the earlier
		/// fields are already assigned. A value containing character 1 also splits and changes the
		/// count.
		/// </summary>
		public void DeserializeFromString(string columnInfoAsString)
		{
			// convert the separator to a single character so it can be used for splitting
			columnInfoAsString = columnInfoAsString.Replace(SEP, $"{((char)1)}");

			var splitted = columnInfoAsString.Split((char)1);
			if( splitted.Length == 20 )
			{
				ActionButtonVisible			= bool.Parse(splitted[0]);
				Alignment					= (GridColumnAlignment)System.Enum.Parse(typeof(GridColumnAlignment), splitted[1]);
				AlternateColumnDisplayName	= splitted[2];
				Ascending					= bool.Parse(splitted[3]);
				ColumnDisplayName			= splitted[4];
				ColumnName					= splitted[5];
				FixedSize					= bool.Parse(splitted[6]);
				FixedStyle					= (GridColumnFixedStyle)System.Enum.Parse(typeof(GridColumnFixedStyle), splitted[7]);
				NumberFilterStyle			= (NumberFilterStyle)System.Enum.Parse(typeof(NumberFilterStyle), splitted[8]);
				DateFilterStyle				= (DateFilterStyle)System.Enum.Parse(typeof(DateFilterStyle), splitted[9]);
				FormatString				= splitted[10];
				IsCustomColumn				= bool.Parse(splitted[11]);
				IsSymbolColumn				= bool.Parse(splitted[12]);
				MaxValueProgressBar			= int.Parse(splitted[13]);
				MinValueProgressBar			= int.Parse(splitted[14]);
				// Assigned after ActionButtonVisible, so a true here clears the button flag just
				// restored.
				Multiline					= bool.Parse(splitted[15]);
				ShowDisplayFormatAsTooltip	= bool.Parse(splitted[16]);
				ShowProgressBar				= bool.Parse(splitted[17]);
				VisibleIndex				= int.Parse(splitted[18]);
				Width						= int.Parse(splitted[19]);
			}
		}

		public static string GridColumnAlignment2String(GridColumnAlignment alignment)
		{
			switch (alignment)
			{
				case GridColumnAlignment.Default:
					return Resources.ControlTextHorizontalAlignment_Default;
				case GridColumnAlignment.Left:
					return Resources.ControlTextHorizontalAlignment_Left;
				case GridColumnAlignment.Center:
					return Resources.ControlTextHorizontalAlignment_Center;
				case GridColumnAlignment.Right:
					return Resources.ControlTextHorizontalAlignment_Right;
				default:
					return Resources.ControlTextHorizontalAlignment_Default;
			};
		}


		public static GridColumnAlignment String2GridColumnAlignment(string str)
		{
			if (string.Compare(str, Resources.ControlTextHorizontalAlignment_Default, StringComparison.Ordinal) == 0)
				return GridColumnAlignment.Default;

			if (string.Compare(str, Resources.ControlTextHorizontalAlignment_Left, StringComparison.Ordinal) == 0)
				return GridColumnAlignment.Left;

			if (string.Compare(str, Resources.ControlTextHorizontalAlignment_Center, StringComparison.Ordinal) == 0)
				return GridColumnAlignment.Center;

			if (string.Compare(str, Resources.ControlTextHorizontalAlignment_Right, StringComparison.Ordinal) == 0)
				return GridColumnAlignment.Right;

			return GridColumnAlignment.Default;
		}
	
		public static string GridColumnFixedStyle2String(GridColumnFixedStyle fixedStyle)
		{
			switch (fixedStyle)
			{
				case GridColumnFixedStyle.None:
					return Resources.Column_FixedStyle_None;
				case GridColumnFixedStyle.Left:
					return Resources.Column_FixedStyle_Left;
				case GridColumnFixedStyle.Right:
					return Resources.Column_FixedStyle_Right;
				default:
					return Resources.Column_FixedStyle_None;
			};
		}


		public static GridColumnFixedStyle String2GridColumnFixedStyle(string fixedStypeString)
		{
			if (string.Compare(fixedStypeString, Resources.Column_FixedStyle_None, StringComparison.Ordinal) == 0)
				return GridColumnFixedStyle.None;

			if (string.Compare(fixedStypeString, Resources.Column_FixedStyle_Left, StringComparison.Ordinal) == 0)
				return GridColumnFixedStyle.Left;

			if (string.Compare(fixedStypeString, Resources.Column_FixedStyle_Right, StringComparison.Ordinal) == 0)
				return GridColumnFixedStyle.Right;

			return GridColumnFixedStyle.None;
		}


		public static string NumberFilterStyle2String(NumberFilterStyle filterStyle)
		{
			switch (filterStyle)
			{
				case NumberFilterStyle.Default:
					return Resources.Column_FilterStyle_Default;
				case NumberFilterStyle.List:
					return Resources.Column_FilterStyle_List;
				case NumberFilterStyle.Range:
					return Resources.Column_FilterStyle_Range;
				default:
					return Resources.Column_FilterStyle_Default;
			}
		}

		public static NumberFilterStyle String2NumberFilterStyle(string filterStyleString)
		{
			if (string.Compare(filterStyleString, Resources.Column_FilterStyle_Default, StringComparison.Ordinal) == 0)
				return NumberFilterStyle.Default;

			if (string.Compare(filterStyleString, Resources.Column_FilterStyle_List, StringComparison.Ordinal) == 0)
				return NumberFilterStyle.List;

			if (string.Compare(filterStyleString, Resources.Column_FilterStyle_Range, StringComparison.Ordinal) == 0)
				return NumberFilterStyle.Range;

			return NumberFilterStyle.Default;
		}

		public static string DateFilterStyle2String(DateFilterStyle dateFilterStyle)
		{
			switch (dateFilterStyle)
			{
				case DateFilterStyle.List:
					return Resources.Column_FilterStyle_List;
				case DateFilterStyle.Tree:
					return Resources.Column_FilterStyle_Tree;
				default:
					return Resources.Column_FilterStyle_Default;
			}
		}

		/// <summary>
		/// Unlike the other parsers this is an instance method. Unmatched text, including the
		/// Default resource string, yields Tree rather than a default value, so the default style
		/// does not round-trip.
		/// </summary>
		public DateFilterStyle String2DateFilterStyle(string dateFilterStyleString)
		{
			if (string.Compare(dateFilterStyleString, Resources.Column_FilterStyle_List, StringComparison.Ordinal) == 0)
				return DateFilterStyle.List;

			if (string.Compare(dateFilterStyleString, Resources.Column_FilterStyle_Tree, StringComparison.Ordinal) == 0)
				return DateFilterStyle.Tree;

			return DateFilterStyle.Tree;
		}
	}
}
