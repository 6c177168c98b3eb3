using System.Windows.Forms;
using ValnoRo.Database.Schema;

namespace ValnoRo.DocumentManagement.Interfaces.Intern
{
    /// <summary>
    /// Internal upgrade contract for the old FileBound path layout. Path definitions are reset,
    /// added per keyword, and then persisted by SaveChanges.
    /// </summary>
    public interface IFbDmsUpgrade
    {
        /// <summary>
        /// Access to the root path for convert purpose
        /// </summary>
        string RootPath { get; set; }

        /// <summary>
        /// This methode copy (move) the given file to the new Root path and return the GardatraDms descriptor back.
        /// </summary>
        /// <param name="rootPath">RootPath of the source file</param>
        /// <param name="fileName">partial filename after the rootpath</param>
        /// <param name="copyAllowed">Some sobject not allow a copy action, please test this option before call this method</param>
        /// <param name="copyOrMoveFile">True for copy, false for move</param>
        /// <returns>Gardatra Dms descriptor</returns>
        string UpgradeDocument(string rootPath, string fileName,bool copyAllowed,bool copyOrMoveFile);

        /// <summary>
        /// Removes all root path substitutions
        /// </summary>
        /// <param name="documentField"></param>
        /// <returns></returns>
        bool ResetPathDefs( FieldInfo documentField);

        /// <summary>
        /// Adds a path definition for one keyword. keyWordLength is unsigned, so a negative length
        /// cannot be passed. The change takes effect only after SaveChanges.
        /// </summary>
        bool AddPathDefForKeyword(FieldInfo documentField, DmsKeywordDef keyWordDef, uint keyWordLength, string seperatorString);
 
        /// <summary>
        /// Save all Root path changes to Path Manager
        /// </summary>
        /// <returns></returns>
        bool SaveChanges();
    }
}
