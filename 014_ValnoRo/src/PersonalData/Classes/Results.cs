/*
 * Two plain result holders for dialogs: one carries the chosen blacklisted addresses, the other
 * the export reason and transfer details, each with the DialogResult.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ValnoRo.PersonalData.BusinesObjects;

namespace ValnoRo.PersonalData.Classes
{
    public class ResultBlacklistedEMailAddresses
    {
        public List<BlacklistedEMailAddress> SelectedToSend { get; set; }
        public DialogResult DlgResult { get; set; }
    }

    public class Result
    {
        public string ExportReason { get; set; }
        public bool TransferPlanned { get; set; }

        /// <summary>
        /// Zieladresse(n), IP/Ländercode
        /// </summary>
        public string TransferTarget { get; set; }
        /// <summary>
        /// Zielland
        /// </summary>
        public string TransferTargetCountry { get; set; }
        /// <summary>
        /// Callers read the entered values only after checking this dialog outcome.
        /// </summary>
        public DialogResult DlgResult { get; set; }
    }
}
