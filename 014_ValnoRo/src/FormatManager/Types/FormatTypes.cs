namespace ValnoRo.FormatManager.Types;

#region FormatType
/// <summary>
/// Types of formats
/// </summary>
public enum FormatType
{
    /// <summary>
    /// Label
    /// </summary>
    Label,
    /// <summary>
    /// Single Letter
    /// </summary>
    Card,
    /// <summary>
    /// List
    /// </summary>
    List,
    /// <summary>
    /// Statistic
    /// </summary>
    Statistic,
    /// <summary>
    /// Import Format
    /// </summary>
    Import,
    /// <summary>
    /// Export Format
    /// </summary>
    Export,
    /// <summary>
    /// Multiletter, including special letters
    /// </summary>
    Letter,
    /// <summary>
    /// Not yet used. Actually, multiletters are used as Letters.
    /// </summary>
    [System.Obsolete]
    MultiLetter,
    /// <summary>
    /// Chart - isn't implemented as format, yet.
    /// </summary>
    View,
    /// <summary>
    /// Import addiwional data - not used, yet.
    /// </summary>
    ImportAddData,
    /// <summary>
    /// Most letter types
    /// </summary>
    SavedQueries,
    /// <summary>
    /// Not used, anymore.
    /// </summary>
    ManAn,	                 // Manuelle Anschreiben
    /// <summary>
    /// Not used, anymore.
    /// </summary>
    ContactList,
    /// <summary>
    /// Not used, anymore.
    /// </summary>
    LetterMacro,
    /// <summary>
    /// Not used, anymore.
    /// </summary>
    OutlookSync,
    /// <summary>
    /// Not used, anymore.
    /// </summary>
    DBSync,
    /// <summary>
    /// Not used, anymore.
    /// </summary>
    ImportExcel,
    /// <summary>
    /// Not used, anymore.
    /// </summary>
    Count,
    /// <summary>
    /// Not used, anymore.
    /// </summary>
    SerialMail
}
#endregion

#region FormatManagerModes
/// <summary>
/// Different access modes to the format controllers
/// (They only return different formats.)
/// </summary>
public enum FormatManagerModes
{
    /// <summary>
    /// Default
    /// </summary>
    NormalSourceAreas,
    /// <summary>
    /// Used by Managers
    /// </summary>
    ManageSourceAreas,
    /// <summary>
    /// Used by Managers
    /// </summary>
    ManageDestAreas,
    /// <summary>
    /// Used by Managers to backup users
    /// </summary>
    BackupAreas,
}
#endregion
