namespace ValnoRo.PersonalData.Classes
{
    //Don't change existing values!
    public enum AuditOperation
    {
        /// <summary>auditing deactivated or incomplete process </summary>
        NotDefined = 0,
        /// <summary>do not use in code!!!</summary>
        Import = 1,
        /// <summary>export only</summary>
        Export = 2,

        /// <summary>
        /// Value 8 is not used; new operations take a new number instead of filling that gap.
        /// </summary>
        ExportAndTransfer = 3,
        ManualChange = 4,
        AutomaticInsert = 5,
        SentToBlacklistedEMail = 6,
        DeletePlanItemCreated = 7,
        DeletePlanItemChanged = 9,
        DeletePlanItemCanceled = 10,
        DeletePlanItemSystemExecuted = 11,
        DeletePlanItemUserExecuted = 12,

        /// <summary>
        /// The summary at ReplaceFieldsValue in AuditArea names this operation as its preference.
        /// </summary>
        SystemChange = 13,
    }
}
