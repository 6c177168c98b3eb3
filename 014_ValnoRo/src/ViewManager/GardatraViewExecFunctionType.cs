namespace ValnoRo.ViewManager
{
    /// <summary>
    /// In which place is an function defined. Defines will for example be used in the function overview of the exec tree.
    /// </summary>
    public enum GardatraViewExecFunctionType
    {
        /// <summary>
        /// No function source.
        /// </summary>
        None,

        /// <summary>
        /// The functionName is defined in an IUserControlProvider (UserControl).
        /// </summary>
        ProviderAction,

        /// <summary>
        /// The functionName listed is defined in a data source (UserControlDataSource).
        /// </summary>
        DataSourceNavigation,

        /// <summary>
        /// The functionName listed is defined as a navigation property in the view editor. 
        /// </summary>
        ViewNavigation,
    }
}
