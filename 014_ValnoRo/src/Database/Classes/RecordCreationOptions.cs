using ValnoRo.Campaign;
using ValnoRo.Database.Data;
using ValnoRo.TableTemplates;
using ValnoRo.UserControlLib.BusinessObjects;
using System;

namespace ValnoRo.Database.Classes
{
    /// <summary>
    /// Contains options that define aspects how new records are getting created.
    /// </summary>
    public class RecordCreationOptions
    {
        /// <summary>
        /// Gets or sets a value indicating whether [force show dialog].
        /// </summary>
        /// <value><c>true</c> if [force show dialog]; otherwise, <c>false</c>.</value>
        public bool ForceShowDialog { get; set; }

        /// <summary>
        /// Gets or sets the input mask.
        /// </summary>
        /// <value>The input mask.</value>
        public AP_INPUTMASK InputMask { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [called from input mask].
        /// </summary>
        /// <value><c>true</c> if [called from input mask]; otherwise, <c>false</c>.</value>
        public bool CalledFromInputMask { get; set; }

        /// <summary>
        /// Gets or sets the parent record identifier.
        /// </summary>
        /// <value>The parent record identifier.</value>
        public object ParentRecordId { get; set; }

        /// <summary>
        /// Gets or sets the record template.
        /// </summary>
        /// <value>The record template.</value>
        public AP_TEMPLATE RecordTemplate { get; set; }

        /// <summary>
        /// The field name to set in the new created related record
        /// </summary>
        /// <value>The name of the relation field.</value>
        public string RelationField { get; set; }

        /// <summary>
        /// This flag is used to suppress reloading the user interfaces
        /// </summary>
        /// <value><c>true</c> if [ignore reload data sources]; otherwise, <c>false</c>.</value>
        public bool IgnoreReloadDataSources { get; set; }

        /// <summary>
        /// The status that is set after the record was created
        /// </summary>
        /// <value>The creation status action.</value>
        public Action<DynamicClass, RecordCreationStatus> CreationStatusAction { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RecordCreationOptions"/> class.
        /// </summary>
        public RecordCreationOptions()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="RecordCreationOptions"/> class.
        /// </summary>
        /// <param name="options">The options.</param>
        public RecordCreationOptions(RecordCreationOptions options)
        {
            // A null source gives the same result as the default constructor.
            if (options != null)
            {
                // CalledFromInputMask and IgnoreReloadDataSources are not copied, so a copy starts
                // with them false. References such as InputMask and the action delegate are
                // shared, not cloned.
                ForceShowDialog = options.ForceShowDialog;
                InputMask = options.InputMask;
                RecordTemplate = options.RecordTemplate;
                ParentRecordId = options.ParentRecordId;
                RelationField = options.RelationField;
                CreationStatusAction = options.CreationStatusAction;
            }
        }
    }
}
