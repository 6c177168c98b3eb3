using System.Collections.Generic;

namespace ValnoRo.DocumentManagement.Interfaces
{
    /// <summary>
    /// Provide methods to get the desktop DMS to current version
    /// </summary>
    public interface IDmsUpgrade
    {
        /// <summary>
        /// Gets the documents that are to be upgraded
        /// </summary>
        /// <returns></returns>
        int CalculateOldDocumentCount();

        /// <summary>
        /// Gets the current state of upgrade. Needs to be called after Upgrade has been called.
        /// </summary>
        /// <returns></returns>
        DmsUpgradeSate GetCurrentUpgradeState();
        /// <summary>
        /// Should return the name of the DocMan-Database (only for old FileBound DMS).
        /// </summary>
        /// <returns>FileBound: "DOCMAN", Prometnet: null</returns>
        string GetDocManDatabaseName();

        /// <summary>
        /// Should return the activated state of the DocMan. True for old FileBound DocMan, false for Prometnet DMS
        /// </summary>
        /// <returns>True, for activated</returns>
        bool GetIsDocManActive();

        /// <summary>
        /// Should return the root directory of the database (FileBound), DMS provider setting - upgraded or new (Prometnet)
        /// </summary>
        /// <returns></returns>
        string GetDocManRootDir();

        /// <summary>
        /// Upgrades the settings to newest version. 
        /// </summary>
        void UpgradeSettings();

        /// <summary>
        /// Sets the root dir of the DMS provider (Prometnet)
        /// </summary>
        /// <param name="rootDir"></param>
        void SetProviderRootDir(string rootDir);

        /// <summary>
        /// Gets the root dir of the dms provider (Prometnet)
        /// </summary>
        /// <returns></returns>
        string GetProviderRootDir();
        /// <summary>
        /// Gets or sets the copy mode of the dms provider (Prometnet), true if in move mode, false if in copy mode
        /// </summary>
        bool CopyModeMoveFiles { get; set; }
        /// <summary>
        /// Sets the flag for old files if the files of older documents should be selected in the new DMS (Prometnet)
        /// </summary>
        bool LeaveFilesSelected { set; }

        /// <summary>
        /// Cancels the current upgrade process and rolls back the dms settings to the previous state
        /// </summary>
        void CancelUpgrade();
      
        /// <summary>
        /// Upgrades the DMS specififc settings and respectivly the files from the old FileBound system 
        /// </summary>
        /// <param name="checkOnly">If <see cref="true"/> only should check.</param>
        /// <param name="alternativeRootPaths">Alternative path settings. The last setting will be replaced by selected file location</param>
        /// <param name="state">The state to show the user whats happen</param>
        void Upgrade(bool checkOnly, IEnumerable<string> alternativeRootPaths, UpgradeProgressState.UpgradeState state);
    }
}
