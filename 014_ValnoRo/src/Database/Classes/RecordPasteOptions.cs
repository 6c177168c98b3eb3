using ValnoRo.Utilities;
using System.Windows.Forms;

namespace ValnoRo.Database.Classes
{
    /// <summary>
    /// Used to define how records are pasted into their data source
    /// </summary>
    public class RecordPasteOptions
    {

        /// <summary>
        /// When true, the copied-over record is removed from the ClipBoard as the paste succeeds.
        /// </summary>
        /// <value><c>true</c> if [remove copied record from cache after paste]; otherwise, <c>false</c>.</value>
        public bool RemoveCopiedRecordFromCacheAfterPaste { get; set; }

        /// <summary>
        /// When true, the any doublets are passed without informing the user
        /// If false, the user is asked to decide how to handle the conflict
        /// </summary>
        /// <value><c>true</c> if [ignore doublets by paste]; otherwise, <c>false</c>.</value>
        public bool IgnoreDoubletsByPaste { get; set; }

        /// <summary>
        /// When true, the the hiearchy check is ignored by creation
        /// if false the hierachy dialog has to chose perform action
        /// </summary>
        /// <value><c>true</c> if [ignore hierarchy check by paste]; otherwise, <c>false</c>.</value>
        public bool IgnoreHierarchyCheckByPaste { get; set; }

        /// <summary>
        /// If the data is copied along with keywords, this flag will allow the copy to include the keywords. Default is false
        /// </summary>
        /// <value><c>true</c> if [include keywords]; otherwise, <c>false</c>.</value>
        public bool IncludeKeywords { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [dont show hierarchy options].
        /// </summary>
        /// <value><c>true</c> if [dont show hierarchy options]; otherwise, <c>false</c>.</value>
        public bool DontShowHierarchyOptions { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [sub address].
        /// </summary>
        /// <value><c>true</c> if [sub address]; otherwise, <c>false</c>.</value>
        public bool SubAddress { get; set; }

        /// <summary>
        /// Default: False - when true, only the basic properties of an address are copied (mainly without PBd-fields)
        /// </summary>
        /// <value><c>true</c> if [ignore PBD fields]; otherwise, <c>false</c>.</value>
        public bool IgnorePbdFields { get; set; }

        /// <summary>
        /// Default: False - when true, all the protocols/activities are removed from the copied address!!
        /// </summary>
        /// <value><c>true</c> if [ignore PDB protocols]; otherwise, <c>false</c>.</value>
        public bool IgnorePdbProtocols { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [ignore subdata hierarchy option].
        /// </summary>
        /// <value><c>true</c> if [ignore subdata hierarchy option]; otherwise, <c>false</c>.</value>
        public bool IgnoreSubdataHierarchyOption { get; set; }

        /// <summary>
        /// If false, messages will be shown to the user during the create process
        /// </summary>
        /// <value><c>true</c> if [silent create]; otherwise, <c>false</c>.</value>
        public bool SilentCreate { get; set; }

        /// <summary>
        /// Default is False - if true no input masks (if defined) will be shown during the create process
        /// </summary>
        /// <value><c>true</c> if [dont show input mask]; otherwise, <c>false</c>.</value>
        public bool DontShowInputMask { get; set; }

        /// <summary>
        /// if set to true, the reply (if available) will be ignored and the database dialog for new records gets shown to the user
        /// </summary>
        /// <value><c>true</c> if [ignore handle single addresses]; otherwise, <c>false</c>.</value>
        public bool IgnoreHandleSingleAddresses { get; set; }

        /// <summary>
        /// Default: false - if true, the flag is set/created to memorize that the PBd question was already asked and handled
        /// useful for the paste process of multiple addresses
        /// </summary>
        /// <value><c>true</c> if [PBD question already handled]; otherwise, <c>false</c>.</value>
        public bool PbdQuestionAlreadyHandled { get; set; }

        /// <summary>
        /// Flag to switch on the Hierarchy Wizard before create a new dataset
        /// Default is false
        /// </summary>
        /// <value><c>true</c> if [create hierarchy family]; otherwise, <c>false</c>.</value>
        public bool CreateHierarchyFamily { get; set; }

        /// <summary>
        /// Default false - if true the action will not handle subdata
        /// </summary>
        /// <value><c>true</c> if [ignore sub data]; otherwise, <c>false</c>.</value>
        public bool IgnoreSubData { get; set; }

        /// <summary>
        /// Default: false, if true the PasteDialog will be no longer shown, but addresses will be duplicated
        /// </summary>
        /// <value><c>true</c> if [use duplicate]; otherwise, <c>false</c>.</value>
        public bool UseDuplicate { get; set; }

        /// <summary>
        /// Default: false - if true the action is only tricked, no data is saved in DB
        /// </summary>
        /// <value><c>true</c> if [copy mode]; otherwise, <c>false</c>.</value>
        public bool CopyMode { get; set; }

    }
}
