// Written for the build: no .resx of this part exists. Each string is its own name (with the {n}
// placeholders its callers fill).
namespace Gardatra.APUtil.Properties
{
    /// <summary>
    /// Every member is static, so nothing here needs an instance.
    /// </summary>
    internal class Resources
    {
        internal Resources()
        {
        }

        /// <summary>
        /// string.Format fills {0}: with 3 it gives "AskUserAddToBlacklist 3".
        /// </summary>
        public static string AskUserAddToBlacklist => "AskUserAddToBlacklist {0}";
        /// <summary>
        /// Texts without {n} come out of string.Format unchanged, whatever arguments a caller
        /// passes.
        /// </summary>
        public static string AskUserSingular => "AskUserSingular";
        public static string AskUserSingularTitle => "AskUserSingularTitle";
        public static string CheckCreationOptionsAdditionalDataOnlyOnMain_Change => "CheckCreationOptionsAdditionalDataOnlyOnMain_Change";
        public static string CheckCreationOptionsAdditionalDataOnlyOnMain_Edit => "CheckCreationOptionsAdditionalDataOnlyOnMain_Edit";
        public static string CheckCreationOptionsAdditionalDataOnlyOnSub_Chancel => "CheckCreationOptionsAdditionalDataOnlyOnSub_Chancel";
        public static string CheckCreationOptionsAdditionalDataOnlyOnSub_Edit => "CheckCreationOptionsAdditionalDataOnlyOnSub_Edit";
        /// <summary>
        /// The same holds with {0} here: an argument of 7 gives "MsgDuplicateTableId 7".
        /// </summary>
        public static string MsgDuplicateTableId => "MsgDuplicateTableId {0}";
        public static string QueryManagerCommand_MoveNext_EndOfQuery => "QueryManagerCommand_MoveNext_EndOfQuery";
        public static string QuestionAddAdressToBlackList => "QuestionAddAdressToBlackList";
        public static string StandardGroupFilterCaption => "StandardGroupFilterCaption";
        public static string SupportLoggerBridge_SendLogfiles_NoLogfiles => "SupportLoggerBridge_SendLogfiles_NoLogfiles";
        public static string WaitFormCaption_DelitingEntries => "WaitFormCaption_DelitingEntries";
        public static string WaitFormDisplayText_DelitingEntries => "WaitFormDisplayText_DelitingEntries";
        public static string XpoBridge_CheckIfRecordExists_RecordDeleted => "XpoBridge_CheckIfRecordExists_RecordDeleted";
        public static string XpoBridge_HandlePbdBlockingInfo_NoAddress => "XpoBridge_HandlePbdBlockingInfo_NoAddress";
        public static string XpoBridge_HandlePbdBlockingInfo_OnAddress => "XpoBridge_HandlePbdBlockingInfo_OnAddress";
        /// <summary>
        /// These two are the words falseString and trueString, not "False" and "True", so text
        /// built from them does not parse as bool.
        /// </summary>
        public static string falseString => "falseString";
        public static string trueString => "trueString";
    }
}
