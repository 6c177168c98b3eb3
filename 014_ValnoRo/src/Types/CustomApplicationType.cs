namespace ValnoRo.Types
{
    /// <summary>
    /// The custom application types
    /// </summary>
    public enum CustomApplicationType
    {
        /// <summary> no custom application</summary>
        eCustomNone,

        /// <summary> The KundenManager custom application</summary>
        eCustomKundenManager,

        /// <summary> A variant of the KundenManager custom application</summary>
        eCustomKundenManagerPro,

        /// <summary> A variant of the KundenManager custom application</summary>
        eCustomKundenManager3,

        /// <summary> A variant of the KundenManager custom application</summary>
        eCustomKundenManagerPro2
    }
}
