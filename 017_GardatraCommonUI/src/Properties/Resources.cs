// Written for the build: no .resx of this part exists. Each string is its own name (with the {n}
// placeholders its callers fill), images are blank placeholders of the size their names give.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using DevExpress.Utils.Svg;

namespace Gardatra.CommonUI.Properties
{
    /// <summary>
    /// All members are static. Strings are produced on each read, while images go through one
    /// lazily filled, lock-guarded cache, so each image property yields the same object on every
    /// read.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Shared by Blank, BlankIcon and BlankSvg and keyed by the property name that nameof
        /// supplies. Each helper casts its entry back to its own type, so a name must only ever be
        /// stored by one helper. Entries are never removed and live as long as the process.
        /// </summary>
        private static readonly Dictionary<string, object> images = new Dictionary<string, object>();

        internal Resources()
        {
        }

        public static CultureInfo Culture { get; set; }

        /// <summary>
        /// On the first call for a name, creates a square bitmap of size by size pixels in 32 bpp
        /// ARGB; a new Bitmap starts with all-zero pixels, which are fully transparent. Later calls
        /// return the cached object and ignore size, so changing a size argument has no effect once
        /// that name exists.
        /// </summary>
        private static Bitmap Blank(string name, int size)
        {
            // Locking makes the lookup and the insertion one step, so two threads asking for the
            // same name get one instance and the Dictionary is never written concurrently.
            lock (images)
            {
                if (!images.TryGetValue(name, out object image))
                {
                    image = new Bitmap(size, size, PixelFormat.Format32bppArgb);
                    images[name] = image;
                }
                // The cast assumes this name was stored as a Bitmap; an entry of another type
                // under the same name would throw InvalidCastException.
                return (Bitmap)image;
            }
        }

        // A transparent 32x32 icon: one 32 bpp DIB entry with an empty AND mask.
        private static Icon BlankIcon(string name)
        {
            lock (images)
            {
                // Built once per name, so each name gets its own Icon even though all of them have
                // identical bytes.
                if (!images.TryGetValue(name, out object icon))
                {
                    const int size = 32;
                    // Bytes of the single image: 40 for the BITMAPINFOHEADER, 32 × 32 × 4 = 4096
                    // for the colour pixels and 32 × 4 = 128 for the AND mask (one bit per pixel,
                    // 4 bytes per row), 4264 in all.
                    int imageBytes = 40 + size * size * 4 + size * 4;
                    MemoryStream stream = new MemoryStream();
                    BinaryWriter writer = new BinaryWriter(stream);
                    // ICONDIR: reserved 0, type 1 for an icon, one image.
                    writer.Write((short)0); writer.Write((short)1); writer.Write((short)1);
                    // ICONDIRENTRY: width and height 32 (each fits in a byte), no palette,
                    // reserved 0.
                    writer.Write((byte)size); writer.Write((byte)size); writer.Write((byte)0); writer.Write((byte)0);
                    // Planes 1, 32 bits per pixel, then the image size. The offset is 22 = 6 bytes
                    // of ICONDIR + 16 of this entry, so the image follows directly.
                    writer.Write((short)1); writer.Write((short)32); writer.Write(imageBytes); writer.Write(22);
                    // BITMAPINFOHEADER: size 40, width 32, and height 64 because an icon's DIB
                    // height counts the colour rows and the mask rows together; then 1 plane and
                    // 32 bpp.
                    writer.Write(40); writer.Write(size); writer.Write(size * 2); writer.Write((short)1); writer.Write((short)32);
                    // No compression, pixel and mask size 4224, then zero resolution and
                    // colour-count fields.
                    writer.Write(0); writer.Write(size * size * 4 + size * 4); writer.Write(0); writer.Write(0); writer.Write(0); writer.Write(0);
                    // All-zero pixels have alpha 0 and the mask is empty, so the icon draws
                    // nothing.
                    writer.Write(new byte[size * size * 4 + size * 4]);
                    writer.Flush();
                    // Rewind, since the writer left the position at the end and Icon has to read
                    // the data from its start.
                    stream.Position = 0;
                    icon = new Icon(stream);
                    images[name] = icon;
                }
                return (Icon)icon;
            }
        }

        private static SvgImage BlankSvg(string name)
        {
            lock (images)
            {
                if (!images.TryGetValue(name, out object svg))
                {
                    // Parses an empty 16 × 16 SVG document once per name; the result is cached
                    // like the bitmaps.
                    svg = SvgImage.FromStream(new MemoryStream(Encoding.UTF8.GetBytes("<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"16\" height=\"16\"/>")));
                    images[name] = svg;
                }
                return (SvgImage)svg;
            }
        }

        /// <summary>
        /// String properties return fixed literals, so no lookup or cache is involved and they
        /// cannot fail.
        /// </summary>
        public static string AiApiKeyIsRequired => "AiApiKeyIsRequired";
        public static string Cannot_Find_Route => "Cannot_Find_Route";
        public static string Container => "Container";
        public static string CustomButtonSelectionListToolTip => "CustomButtonSelectionListToolTip";
        /// <summary>
        /// Format items stay in the text: string.Format with "Land" gives
        /// "CustomButtonSelectionListWarningAssignedSelectionListIsDependentOnField Land".
        /// </summary>
        public static string CustomButtonSelectionListWarningAssignedSelectionListIsDependentOnField => "CustomButtonSelectionListWarningAssignedSelectionListIsDependentOnField {0}";
        public static string CustomButtonSelectionListWarningNoSelectionListAssigned => "CustomButtonSelectionListWarningNoSelectionListAssigned";
        public static string CustomFilterControl_Default_MenuString => "CustomFilterControl_Default_MenuString";
        public static string CustomFilterControl_KeywordIsDirectOrNotDirect_MenuString => "CustomFilterControl_KeywordIsDirectOrNotDirect_MenuString";
        public static string CustomFilterControl_KeywordIsDirect_MenuString => "CustomFilterControl_KeywordIsDirect_MenuString";
        public static string CustomFilterControl_KeywordIsNotDirect_MenuString => "CustomFilterControl_KeywordIsNotDirect_MenuString";
        public static string CustomFilterEditorControl_CompareKeywordOperandMessage => "CustomFilterEditorControl_CompareKeywordOperandMessage";
        public static string DatabaseConfig => "DatabaseConfig";
        public static string DlgAskSingleMailProcess_AssignMailToProcessDescription => "DlgAskSingleMailProcess_AssignMailToProcessDescription {0}";
        public static string DlgAskSingleMailProcess_AssignMailToSelectedProcess => "DlgAskSingleMailProcess_AssignMailToSelectedProcess {0}";
        public static string DlgCaptionSerialLetterTemplateConfiguration => "DlgCaptionSerialLetterTemplateConfiguration";
        public static string DlgCaptionSingleMailConfiguration => "DlgCaptionSingleMailConfiguration";
        public static string DlgCopyRuleWizard_OnGridViewRuleDetails_CustomRowCellEdit_AddField => "DlgCopyRuleWizard_OnGridViewRuleDetails_CustomRowCellEdit_AddField";
        public static string DlgCopyRuleWizard_OnGridViewRuleDetails_CustomRowCellEdit_AttribAdd => "DlgCopyRuleWizard_OnGridViewRuleDetails_CustomRowCellEdit_AttribAdd";
        public static string DlgCopyRuleWizard_OnGridViewRuleDetails_CustomRowCellEdit_NewLine => "DlgCopyRuleWizard_OnGridViewRuleDetails_CustomRowCellEdit_NewLine";
        public static string DlgSelectionListsCaption => "DlgSelectionListsCaption";
        public static string DlgSelectionListsDescription => "DlgSelectionListsDescription";
        public static string Einstellungen => "Einstellungen";
        public static string ErrorOnSave => "ErrorOnSave";
        public static string Error_Text => "Error_Text";
        public static string Erweitert => "Erweitert";
        public static string ExternalFieldChooseErrorMessage => "ExternalFieldChooseErrorMessage";
        public static string FilterContainsKeawordsWarning => "FilterContainsKeawordsWarning";
        public static string FlatConfigurationFormat_Name_GRUPPIERUNG => "FlatConfigurationFormat_Name_GRUPPIERUNG";
        public static string FormatConfigurationDialog_CopyConfiguration => "FormatConfigurationDialog_CopyConfiguration {0}";
        public static string FormatConfigurationDialog_CopyFormatName => "FormatConfigurationDialog_CopyFormatName {0}";
        public static string FormatConfigurationDialog_OnBarButtonItemManageDelete => "FormatConfigurationDialog_OnBarButtonItemManageDelete {0}";
        public static string FormatConfigurationDialog_OnToolTipController1_FormatNoAccess => "FormatConfigurationDialog_OnToolTipController1_FormatNoAccess";
        public static string FormatConfigurationDialog_OnToolTipController1_SmtpNoAccess => "FormatConfigurationDialog_OnToolTipController1_SmtpNoAccess";
        public static string Frequently_Used_Keywords => "Frequently_Used_Keywords";
        public static string GardatraSupportDatabaseName => "GardatraSupportDatabaseName";
        public static string GardatraTaskAssignedCaption => "GardatraTaskAssignedCaption";
        public static string GardatraTaskObserverCaption => "GardatraTaskObserverCaption";
        public static string Hierarchy => "Hierarchy";
        public static string KEYWORD_COLUMN_CAPTION => "KEYWORD_COLUMN_CAPTION";
        public static string KEYWORD_FUNCTION_ASSIGNED => "KEYWORD_FUNCTION_ASSIGNED";
        public static string KEYWORD_FUNCTION_DIRECT => "KEYWORD_FUNCTION_DIRECT";
        public static string KEYWORD_FUNCTION_DIRECTORINDIRECT => "KEYWORD_FUNCTION_DIRECTORINDIRECT";
        public static string KEYWORD_FUNCTION_INDIRECT => "KEYWORD_FUNCTION_INDIRECT";
        public static string Keyword => "Keyword";
        public static string Keyword_Set => "Keyword_Set";
        public static string Keyword_Sets => "Keyword_Sets";
        public static string Keyword_Stock => "Keyword_Stock";
        public static string Keywords => "Keywords";
        /// <summary>
        /// string.Format(MessageFileNotFound, "a.txt") gives "MessageFileNotFound a.txt".
        /// </summary>
        public static string MessageFileNotFound => "MessageFileNotFound {0}";
        public static string MessageSourceTargetEqual => "MessageSourceTargetEqual";
        public static string MessageTargetDirectoryNotFound => "MessageTargetDirectoryNotFound {0}";
        public static string NoAppsSelected => "NoAppsSelected";
        public static string NoExplorerMessage => "NoExplorerMessage";
        public static string Outlook64BitInfo => "Outlook64BitInfo";
        public static string NoMailMessage => "NoMailMessage";
        /// <summary>
        /// Takes two arguments: "A" and "B" give "QuestionDeleteFormat A B". Passing only one makes
        /// string.Format throw a FormatException.
        /// </summary>
        public static string QuestionDeleteFormat => "QuestionDeleteFormat {0} {1}";
        public static string QuickPrintCaption => "QuickPrintCaption";
        public static string QuickPrintDescription => "QuickPrintDescription";
        public static string RES_NO_HTML_SUPPORTED => "RES_NO_HTML_SUPPORTED";
        public static string SingleEmailFormatHelper_NoAccess => "SingleEmailFormatHelper_NoAccess {0}";
        public static string SingleLetterFormatDialogProvider_GetDescription_Admin => "SingleLetterFormatDialogProvider_GetDescription_Admin";
        public static string SingleLetterFormatDialogProvider_GetDescription_Normal => "SingleLetterFormatDialogProvider_GetDescription_Normal";
        public static string SingleLetterFormatDialogProvider_Title => "SingleLetterFormatDialogProvider_Title";
        public static string SupportMailAddress => "SupportMailAddress";
        /// <summary>
        /// Inside this class the simple name System binds to this property, so any fully qualified
        /// framework name written here needs global::System.
        /// </summary>
        public static string System => "System";
        public static string SystemConfig => "SystemConfig";
        public static string TabCaptionCommunication => "TabCaptionCommunication";
        public static string UserConfig => "UserConfig";
        public static string WarningNoEMailClient => "WarningNoEMailClient";
        public static string WarningNoFormatFound => "WarningNoFormatFound";
        public static string gardatraSupportLogMessage => "gardatraSupportLogMessage";

        /// <summary>
        /// The second argument is the edge length: 16 gives a 16 × 16 bitmap.
        /// </summary>
        public static Bitmap add_Field => Blank(nameof(add_Field), 16);
        public static Bitmap ai_expand => Blank(nameof(ai_expand), 13);
        public static Bitmap ai_summarize => Blank(nameof(ai_summarize), 13);
        public static Bitmap arrow_into => Blank(nameof(arrow_into), 16);
        /// <summary>
        /// calculator13 and calculator16 are separate cache entries of 13 and 16 pixels; the name,
        /// not the size, is the key.
        /// </summary>
        public static Bitmap calculator13 => Blank(nameof(calculator13), 13);
        public static Bitmap calculator16 => Blank(nameof(calculator16), 16);
        public static Bitmap console13 => Blank(nameof(console13), 13);
        public static Bitmap drop_down_list => Blank(nameof(drop_down_list), 16);
        public static Bitmap earth2_13 => Blank(nameof(earth2_13), 13);
        public static Bitmap earth2_16 => Blank(nameof(earth2_16), 16);
        public static Bitmap Error_Round_Red_48_n_p => Blank(nameof(Error_Round_Red_48_n_p), 48);
        public static Bitmap mail13 => Blank(nameof(mail13), 13);
        public static Bitmap mail16 => Blank(nameof(mail16), 16);
        /// <summary>
        /// This one is 64 × 64, though its name carries no size.
        /// </summary>
        public static Bitmap mail_attachment => Blank(nameof(mail_attachment), 64);
        public static Bitmap mail_open2 => Blank(nameof(mail_open2), 64);
        public static Bitmap mails_64 => Blank(nameof(mails_64), 64);
        public static Bitmap messages32 => Blank(nameof(messages32), 32);
        public static Bitmap pencil => Blank(nameof(pencil), 16);
        public static Bitmap phone_receiver2_13 => Blank(nameof(phone_receiver2_13), 13);
        public static Bitmap phone_receiver2_16 => Blank(nameof(phone_receiver2_16), 16);
        public static Bitmap pin13 => Blank(nameof(pin13), 13);
        public static Bitmap skype13 => Blank(nameof(skype13), 13);
        public static Bitmap skype16 => Blank(nameof(skype16), 16);
        public static Bitmap table_selection_column => Blank(nameof(table_selection_column), 16);
        public static Bitmap table_selection_row_print => Blank(nameof(table_selection_row_print), 64);
        public static Bitmap user_Attribute => Blank(nameof(user_Attribute), 16);

        /// <summary>
        /// Each icon is its own cached 32 × 32 instance, built by BlankIcon from the name alone.
        /// </summary>
        public static Icon error => BlankIcon(nameof(error));
        public static Icon information => BlankIcon(nameof(information));
        public static Icon question => BlankIcon(nameof(question));
        public static Icon success => BlankIcon(nameof(success));
        public static Icon warning => BlankIcon(nameof(warning));

        /// <summary>
        /// Both are 16 × 16 and cached separately by name.
        /// </summary>
        public static SvgImage navigate_left => BlankSvg(nameof(navigate_left));
        public static SvgImage navigate_right => BlankSvg(nameof(navigate_right));
    }
}
