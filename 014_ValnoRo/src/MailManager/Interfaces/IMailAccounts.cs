using System.Collections.Generic;

namespace ValnoRo.MailManager.Interfaces
{
    /// <summary>
    /// Schnittstelle die alle in Client zur Verfügung stehende E-Mail-Konfigurationen liefert.
    /// </summary>
    public interface IMailAccounts
    {
        /// <summary>
        /// Returns an IEnumerable, so callers that need a count or indexing must materialize it
        /// first.
        /// </summary>
        IEnumerable<IMailAccount> GetAccounts();
    }
}
