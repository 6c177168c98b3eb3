using ValnoRo.Database.Schema;
using ValnoRo.UserControlLib.Interfaces;
using ValnoRo.Zip.Classes;
using System.Collections.Generic;
using System;
using DevExpress.Data;

namespace ValnoRo.Zip.Interfaces
{
    /// <summary>
    /// View interface for Zip project
    /// </summary>
    public interface IZipViewController
    {
        /// <summary>
        /// Initializes the specified config.
        /// MUST be called before any interface feature is used.
        /// </summary>
        /// <param name="config">The config to start the project with</param>
        /// <returns>true if init was ok</returns>
        bool Init(ZipConfiguration config = null);

        /// <summary>
        /// Shows the zip dialog.
        /// </summary>
        /// <param name="zipFieldType">Type of the zip field.</param>
        void ShowZipDialog(ZipFieldType zipFieldType);

        /// <summary>
        /// Shows the f8 dialog.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <param name="id">The id.</param>
        /// <param name="table">The table.</param>
        /// <returns>
        /// true if success
        /// </returns>
        bool ShowF8Dialog(IUserControlBase control, object id, TableInfo table);

        /// <summary>
        /// Does the f3 action.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <param name="id">The id.</param>
        /// <param name="table">The table.</param>
        /// <returns>result of operation</returns>
        bool DoF3Action(IUserControlBase control, object id, TableInfo table);

        /// <summary>
        /// Gets the latest zip file.
        /// </summary>
        string LatestZipFile { get; }

        /// <summary>
        /// Gets the latest PLZ file date.
        /// </summary>
        System.DateTime LatestZipFileDate { get; }

        /// <summary>
        /// Gets the current PLZ table date ans string
        /// </summary>
        System.DateTime CurrentFileDate { get; }
       
        /// <summary>
        /// Shows the config dialog to let the user enter user data for the zip provider
        /// </summary>
        void ShowConfigDialog();
        
        /// <summary>
        /// Determines whether a field is one of the old special zip fields.
        /// </summary>
        /// <param name="fieldInfo">A fieldInfo initialized from a databank</param>
        /// <returns>true if the zips are better query</returns>
        bool IsOldSpecialField(FieldInfo fieldInfo);

        /// <summary>
        /// Determines whether some field ID (eg from databank field "ZIP") is one of the ZIP query fields
        /// </summary>
        /// <param name="fieldId">The field identifier.</param>
        /// <returns>true if it is a query field</returns>
        bool IsZipField(int fieldId);

        /// <summary>
        /// Called by app project to get the list of all addresses, exactly for this field - it will function like resolve (will ignore with format)
        /// so it will only get one list for one call.
        /// This method always query the full list of the address respectively of the street.
        /// </summary>
        /// <param name="tableName">Name of the table from databank or "Street" for OutlookField</param>
        /// <param name="fieldName">Name of the field from databank or internal zip query name for OutlooKField</param>
        /// <param name="fieldValue">The value of the field to complete</param>
        IEnumerable<string> GetResolvedList(string tableName, string fieldName, string fieldValue);

        /// <summary>
        /// Shows the F8 dialog for table and fieldname.
        /// </summary>
        /// <param name="tableName">Name of the table from databank or "Street" for OutlookField</param>
        /// <param name="fieldName">Name of the field from databank or internal zip query name for OutlooKField</param>
        /// <param name="id">The address id you wnat to have an F8 for (usefull if you set a zip field for street, only).</param>
        string ShowF8Dialog(string tableName, string fieldName, object id);

        /// <summary>
        /// Does the F3 action for a field.
        /// </summary>
        /// <param name="tableName">Name of the table from databank or "Street" for OutlookField</param>
        /// <param name="fieldName">Name of the field from databank or internal zip query name for OutlooKField</param>
        /// <param name="id">The address id you wnat to have an F3 for (usefull if you set a zip field for street, only).</param>
        void DoF3Action(string tableName, string fieldName, object id);

        /// <summary>
        /// Notifies about focus changes to control the zip query/dialogs.
        /// </summary>
        /// <param name="tableName">Name of the table from databank or "Street" for OutlookField</param>
        /// <param name="fieldName">Name of the field from databank or internal zip query name for OutlooKField</param>
        /// <param name="selectionList">The selection list for the field</param>
        /// <param name="focusSet">Is the field got the focus on events</param>
        void FocusChanged(string tableName, string fieldName, string selectionList, bool focusSet );

        /// <summary>
        /// Checks if zip data for mobile is installed
        /// </summary>
        /// <param name="zipInstalled">Returned flag if zip data for mobile is installed</param>
        /// <returns>True if method went successfull</returns>
        bool ZipDataForMobileInstalled(out bool zipInstalled);

        /// <summary>
        /// Updates zip data for user depending on if the zip data should be installed or uninstalled
        /// </summary>
        /// <param name="zipInstalled">Should the zip data for mobile be installed or uninstalled</param>
        void UpdateZipDataForMobileUser(bool zipInstalled);
    }
}
