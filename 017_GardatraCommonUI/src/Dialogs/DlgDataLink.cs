using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ValnoRo;
using ValnoRo.Database.BusinessObjects.Schema;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.Schema;
using ValnoRo.Help.Interfaces;
using ValnoRo.Permissions;
using ValnoRo.Permissions.Interfaces;
using ValnoRo.Types;
using ValnoRo.UnitOfWorkManagement;
using DevExpress.Data.Utils;
using DevExpress.XtraEditors;
using DevExpress.Xpo;

namespace Gardatra.CommonUI.Dialogs
{
    /// <summary>
    /// Defines a link dialog instance.
    /// </summary>
    public partial class DlgDataLink : XtraForm
    {
        private readonly TableInfo _currentTableInfo;

        #region constructor
        /// <summary>
        /// Initializes a new instance of the dialog for the given table.
        /// </summary>
        public DlgDataLink(TableInfo tableInfo)
        {
            InitializeComponent();
            _currentTableInfo = tableInfo;
        }
        #endregion
        #region events

        #region windows events

        /// <summary>
        /// Handles the Load event of the control control.
        /// </summary>
        /// <param name="sender">The parameter is not used.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnLoad(object sender, EventArgs e)
        {
            // Skips database access while the form is shown in the designer.
            if (DesignMode)
                return;

            using var uow = GardatraMain.UnitOfWorkProvider.GetNewUnitOfWork(UnitOfWorkType.Addresses);
            using var tables = new XPCollection<TableInfo>(uow, GardatraMain.Container.ResolveType<IDatabaseSchema>().GetFilter());
            // The lists are materialised here, while the unit of work is still open; it is
            // disposed when OnLoad returns.
            var tablesAdditionals = tables.Cast<TableInfo>().Where(t => t.LogicalName.StartsWith("ADDITIONAL")).ToList();
            var tablesSubTables = tables.Cast<TableInfo>().Where(t => t.LogicalName.StartsWith("SUBTABLE")).ToList();
            var tablesFreeTables = tables.Cast<TableInfo>().Where(t => t.LogicalName.StartsWith("FREE")).ToList();
            var mainTables = new List<TableInfo>()
            {
                TableInfo.Addresses,
                TableInfo.Contacts
            };

            // Call order sets the order in the table combo: main tables, additional tables, then
            // subtables and free tables.
            FillCbTable(mainTables, false);
            FillCbTable(tablesAdditionals, false);

            if (GardatraMain.ApplicationType != GardatraApplicationType.Lite)
                FillCbTable(tablesSubTables, false);

            // Only free tables are filtered by a route to Addresses, and they are left out
            // entirely in Lite, as subtables are.
            if (GardatraMain.ApplicationType != GardatraApplicationType.Lite)
                FillCbTable(tablesFreeTables, true);
        }


        /// <summary>
        /// Handles the HelpRequested event of the control control.
        /// </summary>
        /// <param name="sender">The parameter is not used.</param>
        /// <param name="hlpevent">The <see cref="System.Windows.Forms.HelpEventArgs"/> instance containing the event data.</param>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            GardatraHelpManager();
        }

        /// <summary>
        /// Shows the help for this dialog.
        /// </summary>
        private void GardatraHelpManager()
        {
            var helpManager = GardatraMain.Container.ResolveType<IGardatraHelpManager>();
            // The help manager may not be registered, in which case no help is shown.
            helpManager?.CallHelp(Assembly.GetAssembly(GetType()).GetName().Name, "Formats");

        }


        /// <summary>
        /// Handles the HelpButtonClicked event of the control control.
        /// </summary>
        /// <param name="sender">The parameter is not used.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void OnHelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Cancelling stops the default help-button behaviour, so only the help manager call
            // takes effect.
            e.Cancel = true;
            GardatraHelpManager();
        }

        /// <summary>
        /// Handles the FormClosing event of the control control.
        /// </summary>
        /// <param name="sender">The parameter is not used.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an OK close is validated; Cancel or the close box skips this, and both result
            // properties stay null.
            if (DialogResult != DialogResult.OK)
                return;

            var dbSchema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
            var item = cbFields.SelectedItem as Item;
            // A missing selection maps to 0, which is treated as "no field" and not looked up.
            var fieldId = item == null ? 0 : Convert.ToInt32(item.Value);
            var field = fieldId == 0 ? null : dbSchema.GetFieldById(fieldId);
            if (field == null)
            {
                XtraMessageBox.Show(this, Properties.Resources.ExternalFieldChooseErrorMessage, GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Cancelling the close keeps the dialog open so the user can pick a field; the
                // result properties are not set.
                e.Cancel = true;
                return;
            }

            // Builds the placeholder from display names, e.g. table "Orders" and field "Total"
            // give "{Orders:Total}"; the triple braces are one escaped literal brace plus the
            // interpolation brace.
            SelectedString = $"{{{field.Table.DisplayName}:{field.DisplayName}}}";
            // Same shape as SelectedString but with logical names, so callers get both a readable
            // and an internal form of the same field.
            SelectedStringLogicalName = $"{{{field.Table.LogicalName}:{field.LogicalName}}}";
        }

        /// <summary>
        /// Gets the selected field placeholder built from the display names.
        /// </summary>
        public string SelectedString { get; private set; }

        /// <summary>
        /// Gets the selected field placeholder built from the logical names.
        /// </summary>
        public string SelectedStringLogicalName { get; private set; }

        #endregion

        #region edit events

        /// <summary>
        /// Handles the SelectedValueChanged event of the control control.
        /// </summary>
        /// <param name="sender">The instance containing the event data.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnSelectedValueChanged(object sender, EventArgs e)
        {
            // Only a change in the table combo refills the field list.
            if (sender == cbTable)
            {
                var item = cbTable.SelectedItem as Item;
                var value = item?.Value;
                FillFields(value);
            }
        }

        #endregion
        #endregion
        #region methods

        private void FillCbTable(List<TableInfo> tables, bool checkRouteToAddress)
        {
            var dbSchema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
            var permission = GardatraMain.Container.ResolveType<IPermissionController>();
            var dbPermission = permission.GetPrimaryDatabasePermissionController();

            //Fill left ComboBox
            tables.ForEach(table =>
            {
                //check permission
                if (dbPermission.GetTableRight(table.LogicalName, false) == TableRight.Hidden) return;
                // Skips the table the dialog was opened for, compared by display name.
                if (table.DisplayName == _currentTableInfo.DisplayName) return;
                // Tables are added when a relation route from Addresses exists, or when the caller
                // asked not to check routes.
                if (dbSchema.GetRelationRoutes(TableInfo.Addresses, table, RelationRouteType.All).ToList().Count > 0 || !checkRouteToAddress)
                {
                    cbTable.Properties.Items.Add(
                        new Item
                        {
                            Caption = table.DisplayName,
                            Value = $",{table.LogicalName}"
                        });
                }
            });
        }


        /// <summary>
        /// Fills the field selection for the given table.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        private void FillFields(string tableName)
        {
            cbFields.ResetText();
            cbFields.Properties.Items.Clear();
            // Clearing happens before this check, so a null or empty table name leaves an empty
            // field list.
            if (string.IsNullOrEmpty(tableName)) return;

            var dbSchema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
            var tableInfo = dbSchema.GetTableByName(tableName);
            if (tableInfo == null)
                return;

            var fields = tableInfo.FieldCollection.OrderBy(field => field.DisplayName).ToList();
            var dropDownItems = new List<Item>();
            var permission = GardatraMain.Container.ResolveType<IPermissionController>();
            var dbPermission = permission.GetPrimaryDatabasePermissionController();
            try
            {
                //Fill ComboBox
                fields.ForEach(field =>
                {
                    // A failure on one field is logged and skipped, so the remaining fields are
                    // still offered.
                    try
                    {
                        // A field is listed only if it is not a blob or picture column and the
                        // user has some column right. Without ShowSystemFields, system fields are
                        // hidden unless they are also generated; with ShowSystemFields they are
                        // listed too.
                        if (field.Type != FieldType.SymbolDib &&
                            field.Type != FieldType.Image &&
                            dbPermission.GetColumnRight(field.ID, field.Table.LogicalName, false) != ColumnRight.Hidden &&
                            ((!ShowSystemFields && (field.Membership & FieldMemberShip.System) != FieldMemberShip.System) ||
                             ((field.Membership & FieldMemberShip.System) == FieldMemberShip.System && (field.Membership & FieldMemberShip.VirtualField) == FieldMemberShip.VirtualField) ||
                            ShowSystemFields))
                        {
                            var item = new Item
                            {
                                Caption = field.DisplayName,
                                Value = field.ID.ToString()
                            };

                            // Fields are sorted by display name first, so when two share a caption
                            // only the first one is kept and the user never sees two identical
                            // entries.
                            if (!dropDownItems.Exists(itm => itm.Caption == item.Caption))
                                dropDownItems.Add(item);

                        }
                    }
                    catch (Exception ex)
                    {
                        GardatraMain.Logger.Error(this, ex);
                    }

                });
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Error(this, ex);
            }

            dropDownItems.ForEach(item =>
            {
                cbFields.Properties.Items.Add(item);
            });

            // The first field is preselected so that OK works without an extra click.
            if (cbFields.Properties.Items.Count > 0)
                cbFields.SelectedIndex = 0;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region properties

        /// <summary>
        /// Gets or sets a value indicating whether [show system fields].
        /// </summary>
        /// <value><c>true</c> if [show system fields]; otherwise, <c>false</c>.</value>
        public bool ShowSystemFields { get; set; }

        #endregion

        /// <summary>
        /// Combo entry whose ToString gives the caption the editor shows; Value holds a table name
        /// or a field ID as text.
        /// </summary>
        private class Item
        {
            public string Caption { get; set; }
            public string Value { get; set; }
            public override string ToString() => Caption;
        }
    }
}
