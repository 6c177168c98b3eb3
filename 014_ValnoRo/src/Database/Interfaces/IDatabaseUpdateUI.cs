/*
 * Drives a batch of IDatabaseUpdate items through the user interface: it runs them on a
 * connection, describes them, asks about conversion and shows messages.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace ValnoRo.Database.Interfaces {
    public interface IDatabaseUpdateUI {
        void DoUpdate(IEnumerable<IDatabaseUpdate> databaseUpdates, SqlConnection connection);

        bool ShowDescription(IEnumerable<IDatabaseUpdate> databaseUpdates);

        bool AksForConversion(IEnumerable<IDatabaseUpdate> databaseUpdates);

        void ShowMessage(IDatabaseUpdate update, string message);
    }
}
