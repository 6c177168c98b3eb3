/*
 * Carries a settable record id; the class does not derive from EventArgs.
 */
namespace ValnoRo.DocumentManagement.Events
{
    public class EventRecordIdRequestedArgs
    {
        public int RecordId { get; set; }
    }
}
