using System.Data.SqlClient;

namespace ValnoRo.Utilities.Interfaces
{
    /// <summary>
    /// Coordinates several handlers so that only one reconnection dialog appears for an SQL
    /// connection error.
    /// </summary>
    public interface ISqlConnectionErrorControler
    {
        /// <summary>
        /// True when the connection error was handles in any ISqlConnectionErrorControler and this messages does not have to be displayed.
        /// This parameter is set from the <see cref="Gardatra.Erp.Interfaces.IErpDialogShow"/>.ShowErrorMessageDialog. 
        /// </summary>
        bool ConnectionErrorHandled { get; set; }

        /// <summary>
        /// If true (the default) any ISqlConnectionErrorControler can set the parameter to false. In this case no further 
        /// ISqlConnectionErrorControler should display the reconnection dialog but just refuse on exceptions.
        /// </summary>
        bool ShowConnectionErrorAllowed { get; set; }

        /// <summary>
        /// Each handler decides for the given SqlException whether its message may be shown.
        /// </summary>
        bool CanShowErrorMessage(SqlException sqlException);
    }
}
