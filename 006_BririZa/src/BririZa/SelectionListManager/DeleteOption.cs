namespace BririZa.SelectionListManager
{
    /// <summary>
    /// different Options for deleting selection lists
    /// </summary>
    public enum DeleteOption
    {
        /// <summary>
        /// These members take implicit values 0 to 2, so keep their order if the values are
        /// persisted or compared.
        /// </summary>
        DontDelete,
        SetEmpty,
        SelSelectedList,
        Cancel
    }
}
