/*
 * Shows the records of one table, named by its logical name and an optional filter, in a grid so
 * the user can pick one record. The constructor resolves the table schema and throws if it is
 * unknown. Load registers a data source and builds the grid, whose columns come from a per-user
 * setting or from type-based defaults. OK stores the current record's ID in SelectedRecordId,
 * Cancel stores null, and FormClosing unregisters the grid and data source in both cases.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using ValnoRo;
using ValnoRo.Database.Schema;
using ValnoRo.Database.Interfaces;
using ValnoRo.GridControls.Classes;
using ValnoRo.GridControls.Interfaces;

namespace BririZa
{
    public class DlgTableView : DevExpress.XtraEditors.XtraForm
    {
        #region members

        /// <summary>
        /// Filter passed unchanged to the data source registered in OnLoad.
        /// </summary>
        readonly string _filter;

        readonly TableInfo _tableInfo;
        
        /// <summary>
        /// Created in InitTableControl; it stays null if the form closes before Load has run.
        /// </summary>
        IGridControl _gridControl;
        
        /// <summary>
        /// Data source returned by the grid controller on Load; the grid and the record lookup in
        /// OnButtonOK_Click both use it.
        /// </summary>
        DataSourceInfo _dataSourceInfo;
        object _recordKey;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraEditors.PanelControl panelTableContainer;
        
        #endregion

        #region properties

        /// <summary>
        /// Null after Cancel or before a choice is made; otherwise the ID of the grid's current
        /// record at the moment OK was pressed.
        /// </summary>
        public object SelectedRecordId
        {
            get { return _recordKey; }
        }
        #endregion properties

        #region constructors

        public DlgTableView(string tableLogicalName, string filter)
        {
            _filter = filter;
            InitializeComponent();

            var databaseSchema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
            _tableInfo = databaseSchema.GetTableByName (tableLogicalName);
            if(null == _tableInfo)
            {
                // An unknown table name fails here, before the form is shown.
                throw new ArgumentException ("logicalTableName");
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Requires _dataSourceInfo from OnLoad. Layout and navigation features apply only when the
        /// grid implements the optional interfaces.
        /// </summary>
        private void InitTableControl()
        {
            var gridControllerUi = GardatraMain.Container.ResolveType<IGridControllerUI>();
            _gridControl = gridControllerUi.CreateGridControl(_dataSourceInfo, _tableInfo.ID);
            var realControl = _gridControl as Control;
            _gridControl.Configuration = gridControllerUi.GetNewGridConfiguration(_tableInfo.LogicalName);
            _gridControl.DataSourceInfo = _dataSourceInfo;

            var gridLayout = _gridControl as IGridLayout;
            if (null != gridLayout)
            {
                // Show only relevant columns.
                gridLayout.DisplayMode = GridDisplayMode.ColumnsOnly;
            }

            var gridNavigation = _gridControl as IGridNavigation;
            if (null != gridNavigation)
            {
                gridNavigation.RecordChangedEventsEnabled = true;
            }

            var settings = GardatraMain.Container.ResolveType<ValnoRo.Settings.Interfaces.ISettings>();

            string definition = null;
            // The per-user column definition is read under the key "TableColDef_" followed by the
            // table's logical name, for example "TableColDef_ADDRESS".
            settings.ReadValueApSettings(ValnoRo.Database.SettingsScope.User, string.Format("TableColDef_{0}", _tableInfo.LogicalName), ref definition);

            if (string.IsNullOrEmpty(definition))
            {
                // A missing or empty setting falls back to the defaults for the table type.
                definition = SetDefaultColumns(_tableInfo);
            }

            if (null != realControl)
            {
                realControl.Dock = DockStyle.Fill;
                panelTableContainer.Controls.Add(realControl);
            }

            if (null != gridLayout)
            {

                // Column changes are batched between BeginColumnUpdate and EndColumnUpdate.
                gridLayout.BeginColumnUpdate();
				
				// Each comma-separated entry becomes one column with its resolved display name;
				// "ID,CREATEDBY" gives two columns.
				definition.Split(',').ToList().ForEach(a =>
				{
					gridLayout.ShowColumn(new GridColumnInfo(_dataSourceInfo, a, GetFieldDisplayName(_tableInfo, a)));
				});

                gridLayout.EndColumnUpdate();
            }
        }

        /// <summary>
        /// Returns a comma-separated logical field list for the table type. Types without their own
        /// case get just "ID".
        /// </summary>
        private string SetDefaultColumns (TableInfo tableInfo)
        {
            switch (tableInfo.GetTableType)
            {
                case ValnoRo.Database.BusinessObjects.Schema.TableType.Address:
                    return "SYMBOL0,COMPANY1,LASTNAME0,FIRSTNAME0,STREET0,CITY0";
                case ValnoRo.Database.BusinessObjects.Schema.TableType.Contact:
                    return "ART,DATECREATE,CREATEDBY,NOTES0";
                case ValnoRo.Database.BusinessObjects.Schema.TableType.Document:
                case ValnoRo.Database.BusinessObjects.Schema.TableType.DocumentAttached:
                    return "ID,CREATEDBY,DATECREATE,DATEMODIFIED";
            }
            return "ID";
        }

        /// <summary>
        /// Supports recursive determination of field display name.
        /// </summary>
        private string GetFieldDisplayName(TableInfo table, string logicalFieldName)
        {
            // The literal "DisplayName" is used as its own caption.
            if (logicalFieldName.Equals ("DisplayName"))
            {
                return logicalFieldName;
            }

            if (logicalFieldName.Contains ("."))
            {
                // Handle complex logical names consisting of chains of linked fields.
                // The display name of the LAST link is the display name of the field.

                string parentLogicalName = logicalFieldName.Split('.')[0];

                // For "A.B.C", this resolves A in the current table and recurses on "B.C" in the
                // table of A's parent field. If that link cannot be followed, the whole dotted
                // string is returned.
                FieldInfo linkField = GardatraMain.Container.ResolveType<IDatabaseSchema>().GetFieldByLogicalName(table, parentLogicalName);

                if (null != linkField && null != linkField.ParentField)
                {
                    return GetFieldDisplayName(linkField.ParentField.Table, logicalFieldName.Substring(parentLogicalName.Length + 1));
                }
            }
            else if (logicalFieldName.Contains ("!"))
            {
                // The marker is stripped first, so the stripped name is also what the final
                // fallback returns.
                logicalFieldName = logicalFieldName.Replace ("!", string.Empty);

                if (logicalFieldName.StartsWith ("FK"))
                {
                    FieldInfo fieldInfo = table.FieldCollection.FirstOrDefault(a => a.LogicalName.Equals(logicalFieldName));
                    if (null != fieldInfo)
                    {
                        return fieldInfo.DisplayName;
                    }
                }
                else
                {
                    // Any other marked name is looked up as a table after a comma prefix, and that
                    // table's display name is used.
                    TableInfo lookupTable = GardatraMain.Container.ResolveType<IDatabaseSchema>().GetTableByName ("," + logicalFieldName);
                    if (null != lookupTable)
                    {
                        return lookupTable.DisplayName;
                    }
                }
            }
            else
            {
                var field = table.FieldCollection.FirstOrDefault(a => a.LogicalName.Equals(logicalFieldName));
                if (null != field)
                {
                    return field.DisplayName;
                }
            }

            // Unresolved names are shown as their logical name.
            return logicalFieldName;
        }
        #endregion

        #region event handlers

        private void OnLoad(object sender, EventArgs e)
        {
            var gridController = GardatraMain.Container.ResolveType<IGridController>();
            // The data source is registered with the table's logical name and the filter. The
            // returned info replaces the one built here and is used from then on.
            _dataSourceInfo = gridController.RegisterDataSource(new DataSourceInfo(_tableInfo.LogicalName, _filter), null, true);

            this.Text = _tableInfo.DisplayName;

            // Must follow the registration above, because the grid binds to _dataSourceInfo.
            InitTableControl();
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            var gridController = GardatraMain.Container.ResolveType<IGridController>();
            
            if(null != _gridControl)
            {
                // The grid is unregistered only if it was created; the data source is unregistered
                // in every case.
                gridController.Unregister(_gridControl);
            }
            
            gridController.UnRegisterDataSource(_dataSourceInfo);
        }

        private void OnButtonOK_Click(object sender, EventArgs e)
        {
            var gridController = GardatraMain.Container.ResolveType<IGridController>();
            
            // Takes the ID of the grid controller's current record for this data source.
            var currentRecord = gridController.GetCurrentRecord(_dataSourceInfo);
            _recordKey = currentRecord.ID; 
            
            // The button also carries DialogResult.OK, so callers can check both the result and
            // SelectedRecordId.
            this.Close();            
        }

        private void OnButtonCancel_Click(object sender, EventArgs e)
        {
            _recordKey = null;
            this.Close();
        }

        #endregion

        #region component designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout that wires the button clicks, Load and FormClosing. Both
        /// buttons also carry their DialogResult values.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgTableView));
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.panelTableContainer = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelTableContainer)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.OnButtonCancel_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.OnButtonOK_Click);
            // 
            // panelTableContainer
            // 
            resources.ApplyResources(this.panelTableContainer, "panelTableContainer");
            this.panelTableContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelTableContainer.Name = "panelTableContainer";
            // 
            // DlgTableView
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelTableContainer);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgTableView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.panelTableContainer)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
