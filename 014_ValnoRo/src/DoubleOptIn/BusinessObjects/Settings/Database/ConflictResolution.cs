namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.Database
{
    /// <summary>
    /// No explicit numbers are given, so the values are the member positions 0 to 5. Adding a
    /// member anywhere but the end shifts the later values.
    /// </summary>
    public enum ConflictResolution
    {
        /// <summary>
        /// Overwrite target field if it is empty
        /// </summary>
        OverwriteIfEmpty,

        /// <summary>
        /// Always overwrite target field
        /// </summary>
        AlwaysOverwrite,

        /// <summary>
        /// Do not overwrite target field
        /// </summary>
        DoNotOverwrite,

        /// <summary>
        /// Overwrite only if final address has no contact or at least not a contact from double opt-in
        /// </summary>
        OverwriteDoiRecordWithAddressIfEmpty,

        /// <summary>
        /// Overwrite the the contact, even if there is already a contact with the same email address
        /// </summary>
        AlwaysOverwriteDoiRecordWithAddress,

        /// <summary>
        /// If same, no sync, if newer, sync to old, if older, sync to new.
        /// </summary>
        Synchronize
    }
}
