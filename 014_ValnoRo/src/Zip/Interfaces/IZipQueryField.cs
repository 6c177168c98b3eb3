using ValnoRo.Zip.Classes;
namespace ValnoRo.Zip.Interfaces
{
    /// <summary>
    /// Identifier of a variable in the Zip provider. This has the internal name of the variable, the query value 
    /// which is set by all fields from OUTLook and the results given back from the provider after calling ResolveData
    /// </summary>
    public interface IZipQueryField
    {
        /// <summary>
        /// Gets the type of the field.
        /// </summary>
        ZipFieldType FieldType { get; }

        /// <summary>
        /// Gets a value indicating whether the field is supported.
        /// </summary>
        bool IsSupported { get; }

        /// <summary>
        /// Gets the minimum length.
        /// </summary>
        int MinimumLength { get; }

        /// <summary>
        /// Gets the maximum length.
        /// </summary>
        int MaximumLength { get; }
        
        /// <summary>
        /// Gets or sets the query value.
        /// </summary>
        string QueryValue { get; set; }

        /// <summary>
        /// Gets or sets the result value.
        /// </summary>
        string ResultValue { get; set; }


        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        string DisplayName { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether this query forces exact search
        /// </summary>
        bool DoExactSearch { get; set; }
    }
}
