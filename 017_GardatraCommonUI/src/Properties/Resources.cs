// Written for the build: no .resx of this part exists. Strings carry the plainest texts their callers
// need (placeholders kept), images are blank placeholders of the size their names give.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using DevExpress.Utils.Svg;

namespace Gardatra.CommonUI.Properties
{
    internal class Resources
    {
        private static readonly Dictionary<string, object> images = new Dictionary<string, object>();

        internal Resources()
        {
        }

        public static CultureInfo Culture { get; set; }

        private static Bitmap Blank(string name, int size)
        {
            lock (images)
            {
                if (!images.TryGetValue(name, out object image))
                {
                    image = new Bitmap(size, size, PixelFormat.Format32bppArgb);
                    images[name] = image;
                }
                return (Bitmap)image;
            }
        }

        // A transparent 32x32 icon: one 32 bpp DIB entry with an empty AND mask.
        private static Icon BlankIcon(string name)
        {
            lock (images)
            {
                if (!images.TryGetValue(name, out object icon))
                {
                    const int size = 32;
                    int imageBytes = 40 + size * size * 4 + size * 4;
                    MemoryStream stream = new MemoryStream();
                    BinaryWriter writer = new BinaryWriter(stream);
                    writer.Write((short)0); writer.Write((short)1); writer.Write((short)1);
                    writer.Write((byte)size); writer.Write((byte)size); writer.Write((byte)0); writer.Write((byte)0);
                    writer.Write((short)1); writer.Write((short)32); writer.Write(imageBytes); writer.Write(22);
                    writer.Write(40); writer.Write(size); writer.Write(size * 2); writer.Write((short)1); writer.Write((short)32);
                    writer.Write(0); writer.Write(size * size * 4 + size * 4); writer.Write(0); writer.Write(0); writer.Write(0); writer.Write(0);
                    writer.Write(new byte[size * size * 4 + size * 4]);
                    writer.Flush();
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
                    svg = SvgImage.FromStream(new MemoryStream(Encoding.UTF8.GetBytes("<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"16\" height=\"16\"/>")));
                    images[name] = svg;
                }
                return (SvgImage)svg;
            }
        }

        public static string AiApiKeyIsRequired => "Bitte geben Sie einen API-Schlüssel ein.";
        public static string Cannot_Find_Route => "Es wurde keine Verknüpfung gefunden.";
        public static string Container => "Container";
        public static string CustomButtonSelectionListToolTip => "Auswahlliste";
        public static string CustomButtonSelectionListWarningAssignedSelectionListIsDependentOnField => "Die zugeordnete Auswahlliste hängt vom Feld {0} ab.";
        public static string CustomButtonSelectionListWarningNoSelectionListAssigned => "Dem Feld ist keine Auswahlliste zugeordnet.";
        public static string CustomFilterControl_Default_MenuString => "Stichwort";
        public static string CustomFilterControl_KeywordIsDirectOrNotDirect_MenuString => "Stichwort direkt oder indirekt zugeordnet";
        public static string CustomFilterControl_KeywordIsDirect_MenuString => "Stichwort direkt zugeordnet";
        public static string CustomFilterControl_KeywordIsNotDirect_MenuString => "Stichwort indirekt zugeordnet";
        public static string CustomFilterEditorControl_CompareKeywordOperandMessage => "Stichworte können nur mit einem Stichwort verglichen werden.";
        public static string DatabaseConfig => "Datenbankeinstellungen";
        public static string DlgAskSingleMailProcess_AssignMailToProcessDescription => "E-Mail dem Vorgang {0} zuordnen?";
        public static string DlgAskSingleMailProcess_AssignMailToSelectedProcess => "Dem gewählten Vorgang {0} zuordnen";
        public static string DlgCaptionSerialLetterTemplateConfiguration => "Serienbriefvorlagen";
        public static string DlgCaptionSingleMailConfiguration => "E-Mail-Formate";
        public static string DlgCopyRuleWizard_OnGridViewRuleDetails_CustomRowCellEdit_AddField => "Feld einfügen";
        public static string DlgCopyRuleWizard_OnGridViewRuleDetails_CustomRowCellEdit_AttribAdd => "Benutzerattribut einfügen";
        public static string DlgCopyRuleWizard_OnGridViewRuleDetails_CustomRowCellEdit_NewLine => "Neue Zeile einfügen";
        public static string DlgSelectionListsCaption => "Auswahllisten";
        public static string DlgSelectionListsDescription => "Wählen Sie einen Eintrag.";
        public static string Einstellungen => "Einstellungen";
        public static string ErrorOnSave => "Beim Speichern ist ein Fehler aufgetreten.";
        public static string Error_Text => "Fehler";
        public static string Erweitert => "Erweitert";
        public static string ExternalFieldChooseErrorMessage => "Bitte wählen Sie ein Feld.";
        public static string FilterContainsKeawordsWarning => "Der Filter enthält Stichworte. Fortfahren?";
        public static string FlatConfigurationFormat_Name_GRUPPIERUNG => "Gruppierung";
        public static string FormatConfigurationDialog_CopyConfiguration => "Konfiguration {0} kopieren?";
        public static string FormatConfigurationDialog_CopyFormatName => "Kopie von {0}";
        public static string FormatConfigurationDialog_OnBarButtonItemManageDelete => "Konfiguration {0} löschen?";
        public static string FormatConfigurationDialog_OnToolTipController1_FormatNoAccess => "Kein Zugriff auf das Format.";
        public static string FormatConfigurationDialog_OnToolTipController1_SmtpNoAccess => "Kein Zugriff auf das SMTP-Konto.";
        public static string Frequently_Used_Keywords => "Häufig verwendete Stichworte";
        public static string GardatraSupportDatabaseName => "Support-Datenbank";
        public static string GardatraTaskAssignedCaption => "Zugewiesen";
        public static string GardatraTaskObserverCaption => "Beobachter";
        public static string Hierarchy => "Hierarchie";
        public static string KEYWORD_COLUMN_CAPTION => "Stichwort";
        public static string KEYWORD_FUNCTION_ASSIGNED => "zugeordnet";
        public static string KEYWORD_FUNCTION_DIRECT => "Stichwort direkt";
        public static string KEYWORD_FUNCTION_DIRECTORINDIRECT => "Stichwort direkt oder indirekt";
        public static string KEYWORD_FUNCTION_INDIRECT => "Stichwort indirekt";
        public static string Keyword => "Stichwort";
        public static string Keyword_Set => "Stichwortsatz";
        public static string Keyword_Sets => "Stichwortsätze";
        public static string Keyword_Stock => "Stichwortbestand";
        public static string Keywords => "Stichworte";
        public static string MessageFileNotFound => "Die Datei {0} wurde nicht gefunden.";
        public static string MessageSourceTargetEqual => "Quelle und Ziel sind gleich.";
        public static string MessageTargetDirectoryNotFound => "Das Verzeichnis {0} wurde nicht gefunden.";
        public static string NoAppsSelected => "Bitte wählen Sie mindestens eine Anwendung.";
        public static string NoExplorerMessage => "Der Explorer konnte nicht gestartet werden.";
        public static string Outlook64BitInfo => "Outlook ist als 64-Bit-Version installiert. E-Mails können nur eingeschränkt übergeben werden.";
        public static string NoMailMessage => "Das E-Mail-Programm konnte nicht gestartet werden.";
        public static string QuestionDeleteFormat => "Format {0} im Bereich {1} löschen?";
        public static string QuickPrintCaption => "Schnelldruck";
        public static string QuickPrintDescription => "Wählen Sie das Format für den Schnelldruck.";
        public static string RES_NO_HTML_SUPPORTED => "Das E-Mail-Programm unterstützt kein HTML. Fortfahren?";
        public static string SingleEmailFormatHelper_NoAccess => "Kein Zugriff auf {0}.";
        public static string SingleLetterFormatDialogProvider_GetDescription_Admin => "Formate für alle Benutzer verwalten.";
        public static string SingleLetterFormatDialogProvider_GetDescription_Normal => "Eigene Formate verwalten.";
        public static string SingleLetterFormatDialogProvider_Title => "Briefformate";
        public static string SupportMailAddress => "support@example.com";
        public static string System => "System";
        public static string SystemConfig => "Systemeinstellungen";
        public static string TabCaptionCommunication => "Kommunikation";
        public static string UserConfig => "Benutzereinstellungen";
        public static string WarningNoEMailClient => "Es ist kein E-Mail-Programm eingerichtet.";
        public static string WarningNoFormatFound => "Es wurde kein Format gefunden.";
        public static string gardatraSupportLogMessage => "Die Protokolldateien an den Support senden?";

        public static Bitmap add_Field => Blank(nameof(add_Field), 16);
        public static Bitmap ai_expand => Blank(nameof(ai_expand), 13);
        public static Bitmap ai_summarize => Blank(nameof(ai_summarize), 13);
        public static Bitmap arrow_into => Blank(nameof(arrow_into), 16);
        public static Bitmap calculator13 => Blank(nameof(calculator13), 13);
        public static Bitmap calculator16 => Blank(nameof(calculator16), 16);
        public static Bitmap console13 => Blank(nameof(console13), 13);
        public static Bitmap drop_down_list => Blank(nameof(drop_down_list), 16);
        public static Bitmap earth2_13 => Blank(nameof(earth2_13), 13);
        public static Bitmap earth2_16 => Blank(nameof(earth2_16), 16);
        public static Bitmap Error_Round_Red_48_n_p => Blank(nameof(Error_Round_Red_48_n_p), 48);
        public static Bitmap mail13 => Blank(nameof(mail13), 13);
        public static Bitmap mail16 => Blank(nameof(mail16), 16);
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

        public static Icon error => BlankIcon(nameof(error));
        public static Icon information => BlankIcon(nameof(information));
        public static Icon question => BlankIcon(nameof(question));
        public static Icon success => BlankIcon(nameof(success));
        public static Icon warning => BlankIcon(nameof(warning));

        public static SvgImage navigate_left => BlankSvg(nameof(navigate_left));
        public static SvgImage navigate_right => BlankSvg(nameof(navigate_right));
    }
}
