using System;
using ValnoRo.Database.Schema;

namespace ValnoRo.Help.Interfaces
{
    /// <summary>
    /// Services file
    /// </summary>
    /// <remarks>
    /// It's purpose for now is to provide for Gardatra a help function
    /// that allows you to open the help in a specified context.
    /// </remarks>
    public interface IFieldContextHelpManager
    {
        #region CallHelp

        /// <summary>
        /// Calls help in specified context. Asks for help not modal.
        /// </summary>
        void CallHelp(string tableName, string fieldName,
                      FieldNameSyntax fieldNameSyntax);

        /// <summary>
        /// Calls help in specified context. Asks for help not modal.
        /// </summary>
        void CallHelp(FieldInfo fieldInfo);

        /// <summary>
        /// Calls help in specified context. Optionally asks for help modal/ not modal.
        /// </summary>
        void CallHelp(string tableName, string fieldName,
                      FieldNameSyntax fieldNameSyntax, bool showModal);

        /// <summary>
        /// Calls help in specified context. Optionally asks help modal/ not modal.
        /// </summary>
        void CallHelp(FieldInfo fieldInfo, bool showModal);

        #endregion

        #region HelpExists

        /// <summary>
        /// Checks if help for a field exists.
        /// </summary>
        /// <returns>True if help exists</returns>
        bool HelpExists(string tableName, string fieldName,
                        FieldNameSyntax fieldNameSyntax);

        /// <summary>
        /// Checks if help for a field exists.
        /// </summary>
        /// <returns>True if help exists</returns>
        bool HelpExists(FieldInfo fieldInfo);

        #endregion

        #region Edit

        /// <summary>
        /// Asks whether the user is allowed to edit help.
        /// </summary>
        /// <returns>true if editable</returns>
        bool CanUserEditHelp();

        /// <summary>
        /// Calls help for editing in specified context, awaits
        /// return leading to help update or not.
        /// </summary>
        void EditHelp(string tableName, string fieldName,
                      FieldNameSyntax fieldNameSyntax, bool showModal);

        /// <summary>
        /// Calls help for editing in specified context, awaits
        /// return leading to help update or not.
        /// </summary>
        void EditHelp(FieldInfo fieldInfo, bool showModal);

        /// <summary>
        /// Calls help for editing in specified context, does not
        /// await return since call is not modal.
        /// </summary>
        void EditHelp(string tableName, string fieldName,
                      FieldNameSyntax fieldNameSyntax);

        /// <summary>
        /// Calls help for editing in specified context, does not
        /// await return since call is not modal.
        /// </summary>
        void EditHelp(FieldInfo fieldInfo);

        #endregion
    }

    /// <summary>
    /// Enum containing information about name syntax
    /// </summary>
    public enum FieldNameSyntax
    {
        /// <summary>
        /// Technical fullname (PRACTITN.A_VORNAME)
        /// </summary>
        Fullname,

        /// <summary>
        /// Logical name (TISTIL.INT_NACH_ERR_PUNKTE)
        /// </summary>
        LogicalName,

        /// <summary>
        /// Name shown at userlevel (UL-Strukturen->UL-Tisch.UL-Feldname)
        /// </summary>
        UserlevelName,
    }
}
