namespace ValnoRo.PersonalData.Classes
{
    /// <summary>
    /// Area and kind of the operation that the personal data audit records next.
    /// </summary>
    public class AuditContext
    {
        public AuditContext(AuditArea area, AuditOperation operation)
        {
            Area = area;
            Operation = operation;
        }

        public AuditArea Area { get; }

        public AuditOperation Operation { get; }
    }
}
