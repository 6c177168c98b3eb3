using ValnoRo.TableTemplates;

namespace ValnoRo.Database.Classes
{
    /// <summary>
    /// Contains addresses specific options that define aspects how new records are getting created. This class extends
    /// the <see cref="RecordCreationOptions"/> class
    /// </summary>
    /// <see cref="RecordCreationOptions"/>
    public class AddressRecordCreationOptions : RecordCreationOptions
    {
        /// <summary>
        /// This flag is used to ignore doublets from security/organization during the creation process, if set to true
        /// </summary>
        /// <value><c>true</c> if [ignore duplicates]; otherwise, <c>false</c>.</value>
        public bool IgnoreDuplicates { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [sub address].
        /// </summary>
        /// <value><c>true</c> if [sub address]; otherwise, <c>false</c>.</value>
        public bool SubAddress { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [dont show hierarchy options].
        /// </summary>
        /// <value><c>true</c> if [dont show hierarchy options]; otherwise, <c>false</c>.</value>
        public bool DontShowHierarchyOptions { get; set; }

        /// <summary>
        /// Boolean flag used to suppress showing the template selection - used in advanced context, rarely used
        /// </summary>
        /// <value><c>true</c> if [supress template selection]; otherwise, <c>false</c>.</value>
        public bool SupressTemplateSelection { get; set; }

        /// <summary>
        /// If set to false, this allows messages to be shown to the user during create action
        /// </summary>
        /// <value><c>true</c> if [silent create]; otherwise, <c>false</c>.</value>
        public bool SilentCreate { get; set; }

        /// <summary>
        /// if set to true the hierarchy check during create action is skipped
        /// </summary>
        /// <value><c>true</c> if [ignore hierarchy check]; otherwise, <c>false</c>.</value>
        public bool IgnoreHierarchyCheck { get; set; }

        /// <summary>
        /// This flag is used to suppress reloading the user interface after a sucessful create action
        /// </summary>
        /// <value><c>true</c> if [suppress reload]; otherwise, <c>false</c>.</value>
        public bool SuppressReload { get; set; }

        /// <summary>
        /// default: false (showns when false) this forces the InputMask to be shown if there is one
        /// </summary>
        /// <value><c>true</c> if [dont show input mask]; otherwise, <c>false</c>.</value>
        public bool DontShowInputMask { get; set; }

        /// <summary>
        /// if set to true, the reply (if available) will be ignored and the database dialog for new records gets shown to the user
        /// </summary>
        /// <value><c>true</c> if [ignore handle single addresses]; otherwise, <c>false</c>.</value>
        public bool IgnoreHandleSingleAddresses { get; set; }

        /// <summary>
        /// Flag to switch on the Hierarchy Wizard before create a new dataset
        /// Default is false
        /// </summary>
        /// <value><c>true</c> if [create hierarchy family]; otherwise, <c>false</c>.</value>
        public bool CreateHierarchyFamily { get; set; }

        /// <summary>
        /// default: false - this flag is used by the InputMask to not reload itself (switch to query off) after
        /// a record was created even it that is normaly done in DB.cs
        /// </summary>
        /// <value><c>true</c> if [suppress query off]; otherwise, <c>false</c>.</value>
        public bool SuppressQueryOff { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AddressRecordCreationOptions"/> class.
        /// </summary>
        /// <param name="options">The options.</param>
        public AddressRecordCreationOptions(RecordCreationOptions options)
            : base(options)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="AddressRecordCreationOptions"/> class.
        /// </summary>
        public AddressRecordCreationOptions()
        { }
    }
}
