/*
 * Holds configuration and state for personal-data handling. PersonalDataFieldInfoConfiguration
 * wraps one FieldInfo with flags for deletion, source query and blacklist use, and passes its
 * names through. PersonalDataManagementInfo groups a blocking flag, column right and field for
 * each of mail, call, letter and edit.
 */
using ValnoRo.Database.Schema;
using ValnoRo.Permissions;

namespace ValnoRo.PersonalData.Classes
{
    public class PersonalDataFieldInfoConfiguration
    {
        #region Felder
        private readonly FieldInfo _fieldInfo;
        #endregion

        #region Eigenschaften
        public bool DeleteFromPersonalData { get; set; }
        public bool AskForSource { get; set; }
        public bool UseForBlacklist { get; set; }
        /// <summary>
        /// A null FieldInfo gives empty strings for the name properties instead of throwing.
        /// </summary>
        public string DisplayName => _fieldInfo == null ? "" : _fieldInfo.DisplayName;
        public FieldInfo FieldInfo => _fieldInfo;
        public string FieldLogicalName => _fieldInfo == null ? "" : _fieldInfo.LogicalName;
        /// <summary>
        /// Reads the name through FieldInfo.Table, so only _fieldInfo itself is checked for null.
        /// </summary>
        public string TableLogicalName => _fieldInfo == null ? "" : _fieldInfo.Table.LogicalName;
        /// <summary>
        /// Returns the same object as FieldInfo.
        /// </summary>
        public FieldInfo PersonalDataFieldInfo => _fieldInfo;
        #endregion

        #region Konstruktoren
        public PersonalDataFieldInfoConfiguration(FieldInfo fieldInfo)
        {
            _fieldInfo = fieldInfo;
        }
        #endregion
    };


    public class PersonalDataManagementInfo
    {
        #region EMail
        /// <summary>
        /// The nullable bool lets null mean "not determined", as distinct from false.
        /// </summary>
        public bool? BlockingMail { get; set; }
        public ColumnRight BlockingMailColumnRight { get; set; }
        public FieldInfo BlockingMailFieldInfo { get; set; }
        #endregion

        #region Anrufen
        public bool? BlockingCall { get; set; }
        public ColumnRight BlockingCallColumnRight { get; set; }
        public FieldInfo BlockingCallFieldInfo { get; set; }
        #endregion

        #region Anschreiben
        public bool? BlockingLetter { get; set; }
        public ColumnRight BlockingLetterColumnRight { get; set; }
        public FieldInfo BlockingLetterFieldInfo { get; set; }
        #endregion

        #region Bearbeiten
        public bool? BlockingEdit { get; set; }
        public ColumnRight BlockingEditColumnRight { get; set; }
        public FieldInfo BlockingEditFieldInfo { get; set; }
        #endregion
    }
}
