namespace ValnoRo.PersonalData.Classes
{
    /// <summary>
    /// Further details of the audit context (IPersonalDataController.ContextExt).
    /// </summary>
    public class AuditContextExt
    {
    }
}
