using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ValnoRo.Utilities.Interfaces;

namespace ValnoRo.Utilities.Classes {
    /// <summary>
    /// Controller, der entscheidet, ob ein Verbindungsfehler zur Datenbank gemeldet werden darf
    /// </summary>
    public class SqlConnectionErrorController : ISqlConnectionErrorControler {

        /// <summary>
        /// Flag für die Behandlung eines Datenbankfehlers
        /// </summary>
        public bool ConnectionErrorHandled { get; set; } = false;

        /// <summary>
        /// True only while showing is allowed, no error is marked handled, and the error number is
        /// -1, 2 or 53. A null exception always gives false.
        /// </summary>
        public bool CanShowErrorMessage(SqlException sqlException) {
            if (!ShowConnectionErrorAllowed)
                return false;

            if (sqlException != null && !ConnectionErrorHandled) {
                var dbRelatedErrorCodes = new List<int> { -1, 2, 53 };
                if (dbRelatedErrorCodes.Contains(sqlException.Number))
                    return true;
            }

            return false;
        }

        public bool ShowConnectionErrorAllowed { get; set; } = true;
    }
}
