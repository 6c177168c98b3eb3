/*
 * Exposes a processing-reason TableInfo property and a bool-returning initialiser for that table.
 */
using ValnoRo.Database.Schema;

namespace ValnoRo.PersonalData.Interfaces
{
    public interface IInitialisationController
    {
        TableInfo ProcessingReasonTable { get; set; }
        bool InitProcessingReasonTable();
    }
}
