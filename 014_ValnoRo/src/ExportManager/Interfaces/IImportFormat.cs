using System.Collections.Generic;


namespace ValnoRo.ExportManager.Interfaces
{
    /// <summary>
    /// A stored import definition. Name has no setter, so it is fixed by the implementation rather
    /// than assigned by callers.
    /// </summary>
    public interface IImportFormat
    {
        string SourceFileName { get; set; }

        bool IsGroup { get; set; }

        string Membership { get; set; }

        string Name { get; }

        string ProviderName { get; set; }

        string Properties { get; set; }

        string InFileName { get; set; }

        string TableName { get; set; }

        bool QueryAddresses { get; set; }

        List<IImportField> Fields { get; set; }

        Actions AddressBehavior { get; set; }

        Actions AdditionalBehavior { get; set; }

        Actions FreeBehavior { get; set; }

        ImportBehavior EmptyImportFeildsBehavior { get; set; }

        string DefaultSource { get; set; }

        /// <summary>
        /// Copy returns a separate format object, Reload discards unsaved changes and Save persists
        /// the current values.
        /// </summary>
        IImportFormat Copy();
        void Reload();
        void Save();
    }

    /// <summary>
    /// Values are explicit because the setting is stored with the format; renumbering would change
    /// saved formats.
    /// </summary>
    public enum ImportBehavior
    {
        /// <summary>
        /// Import fields that are empty or only contain whitespace will be ignored
        /// </summary>
        IgnoreEmptyImportFields = 0,
        /// <summary>
        /// Import fields that are empty or only contain whitespace have an effect on the destination
        /// </summary>
        TakeEmptyImportFields = 1,
    }
}
