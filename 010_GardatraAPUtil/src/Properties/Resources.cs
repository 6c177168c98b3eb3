// Written for the build: no .resx of this part exists. Strings carry the plainest texts their callers
// need (placeholders kept).
namespace Gardatra.APUtil.Properties
{
    internal class Resources
    {
        internal Resources()
        {
        }

        public static string AskUserAddToBlacklist => "Soll {0} in die Sperrliste aufgenommen werden?";
        public static string AskUserSingular => "Soll die Adresse in die Sperrliste aufgenommen werden?";
        public static string AskUserSingularTitle => "Sperrliste";
        public static string CheckCreationOptionsAdditionalDataOnlyOnMain_Change => "Zusatzdaten gibt es nur bei Hauptadressen. Trotzdem anlegen?";
        public static string CheckCreationOptionsAdditionalDataOnlyOnMain_Edit => "Zusatzdaten gibt es nur bei Hauptadressen. Trotzdem bearbeiten?";
        public static string CheckCreationOptionsAdditionalDataOnlyOnSub_Chancel => "Zusatzdaten gibt es nur bei Unteradressen.";
        public static string CheckCreationOptionsAdditionalDataOnlyOnSub_Edit => "Zusatzdaten gibt es nur bei Unteradressen. Trotzdem bearbeiten?";
        public static string MsgDuplicateTableId => "Die Tabelle {0} enthält doppelte IDs. Reparieren?";
        public static string QueryManagerCommand_MoveNext_EndOfQuery => "Ende der Abfrage erreicht.";
        public static string QuestionAddAdressToBlackList => "Soll die Adresse in die Sperrliste aufgenommen werden?";
        public static string StandardGroupFilterCaption => "Standard";
        public static string SupportLoggerBridge_SendLogfiles_NoLogfiles => "Es sind keine Protokolldateien vorhanden.";
        public static string WaitFormCaption_DelitingEntries => "Bitte warten";
        public static string WaitFormDisplayText_DelitingEntries => "Einträge werden gelöscht...";
        public static string XpoBridge_CheckIfRecordExists_RecordDeleted => "Der Datensatz wurde gelöscht.";
        public static string XpoBridge_HandlePbdBlockingInfo_NoAddress => "Der Datensatz gehört zu einer gesperrten Adresse.";
        public static string XpoBridge_HandlePbdBlockingInfo_OnAddress => "Die Adresse ist gesperrt.";
        public static string falseString => "Nein";
        public static string trueString => "Ja";
    }
}
