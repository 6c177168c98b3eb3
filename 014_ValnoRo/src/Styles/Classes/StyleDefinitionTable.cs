/*
 * Bundles the look of grid tables. It covers auto-filter row colours and group colours. It covers
 * rows in normal, odd, selected and hidden-selection states, and inactive, queried and
 * write-protected records. It also holds cell padding and button images. Padding comes from
 * System.Windows.Forms, which ties this type to WinForms.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ValnoRo.Styles.Classes
{
    public class StyleDefinitionTable
    {
        /// <summary>
        /// The auto-filter row has separate colour pairs for its default state, the focused cell
        /// and the focused row.
        /// </summary>
        public Color AutoFilterRowDefaultBackColor { get; set; }
        public Color AutoFilterRowDefaultFontColor { get; set; }
        public Color AutoFilterRowFocusedCellBackColor { get; set; }
        public Color AutoFilterRowFocusedCellFontColor { get; set; }
        public Color AutoFilterRowFocusedRowBackColor { get; set; }
        public Color AutoFilterRowFocusedRowFontColor { get; set; }
        /// <summary>
        /// Padding is a struct, so when unset it is all zeros rather than null.
        /// </summary>
        public Padding CellPadding { get; set; }
        public Color GroupStandardBackColor { get; set; }
        public Color GroupStandardFontColor { get; set; }
        public Color GroupSelectionFontColor { get; set; }
        public Color GroupSelectionBackColor { get; set; }
        public Color InactiveRecordFontColor { get; set; }
        public Color QueriedRecordFontColor { get; set; }
        public Color RowBackColor { get; set; }
        public Color RowFontColor { get; set; }
        public Color RowOddBackColor { get; set; }
        public Color SelectedRowBackColor { get; set; }
        public Color SelectedRowFontColor { get; set; }
        public Color RowHideSelectionFontColor { get; set; }
        public Color RowHideSelectionBackColor { get; set; }
        public Color SortedColumnColor { get; set; }
        public Color ToolbarFilterLableFontColor { get; set; }
        public Color WriteProtectedRecordFontColor { get; set; }
        /// <summary>
        /// Images are references and stay null until assigned, unlike the Color properties, which
        /// default to Color.Empty.
        /// </summary>
        public Image MailButtonImage { get; set; }
        public Image PhoneButtonImage { get; set; }
        public Image WebBrowserImage { get; set; }
        public Image SkypeImage { get; set; }
        public Image CalcButtonImage { get; set; }
    }
}
