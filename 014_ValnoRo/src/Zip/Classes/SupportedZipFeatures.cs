namespace ValnoRo.Zip.Classes
{
    /// <summary>
    /// What features a zip provider can support (maybe)
    /// </summary>
    public enum SupportedZipFeatures
    {
        /// <summary>
        /// Supports auto complete for a ZIP (PLZ) field
        /// </summary>
        AutoComplete,

        /// <summary>
        /// Supports selectionlist for a ZIP (PLZ) field
        /// </summary>
        SelectionList,

        /// <summary>
        /// Supports async calls to the provider for street,
        /// zip and federal state
        /// </summary>
        AsyncCall,
        
        /// <summary>
        /// Has more than one country
        /// </summary>
        MultipleCountries,

        /// <summary>
        /// Implents the zipdialog himself. No zip project dialog is usable. 
        /// </summary>
        OwnDialogForF8,
        
        /// <summary>
        /// Poll box handling is supported 
        /// </summary>
        PostOfficeBoxNumbers,

        /// <summary>
        /// The project can modify zip data entries 
        /// </summary>
        ModifyData,

        /// <summary>
        /// The provider can handle entries for the big receiver table with a default street name, 
        /// no house number and 0 as number length
        /// </summary>
        BigReceiver,
    }
}
