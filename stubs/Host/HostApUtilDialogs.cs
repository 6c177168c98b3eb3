// Stand-in for the CRM host: the CRM's own dialogs that Gardatra.APUtil (010) opens through GardatraMain's
// container: the database structure, the inactive-record settings with their message, and the print dialog.
// Plain windows of the host over the schema, AP_SETTINGS and the format manager.
namespace GardatraHost
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using ValnoRo;
    using ValnoRo.Database.BusinessObjects.Data;
    using ValnoRo.Database.Data;
    using ValnoRo.FormatManager.Interfaces;
    using ValnoRo.FormatManager.Types;

    /// <summary>IAPDatabaseStructureUI: the tables of the database with their fields; the host's window changes none.</summary>
    public class HostDatabaseStructureUI
    {
        /// <summary>Shows the structure; false, as nothing was changed that field values would have to be recalculated for.</summary>
        public bool ShowDatabaseStructureDialog(IWin32Window owner)
        {
            var tree = new TreeView { Dock = DockStyle.Fill };
            foreach (var table in HostApUtilServices.Schema.GetTables())
            {
                var node = tree.Nodes.Add(table.DisplayName + " (" + table.LogicalName + ")");
                foreach (var field in table.FieldCollection.OrderBy(f => f.SequenceNumber))
                {
                    node.Nodes.Add(field.DisplayName + " (" + field.LogicalName + ", " + field.Type + ")");
                }
            }
            using var form = new Form { Text = "Datenbankstruktur", Size = new System.Drawing.Size(480, 520), StartPosition = FormStartPosition.CenterParent };
            form.Controls.Add(tree);
            form.Controls.Add(new Button { Text = "Schließen", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel });
            form.ShowDialog(owner);
            return false;
        }
    }

    /// <summary>IDataAccessLayerUI: the per-table settings which uses leave inactive records out (AP_SETTINGS), and the message about them.</summary>
    public class HostDataAccessLayerUI
    {
        /// <summary>A table to choose and its switches; OK stores the settings of every table shown.</summary>
        public void ShowInactiveRecordConfigurationDialog()
        {
            var settings = HostApUtilServices.Schema.GetTables().Select(t => HostBlockingInfo.ReadInactiveSettings(t.LogicalName)).ToList();
            var tables = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList, DataSource = settings, DisplayMember = "TableName" };
            var switches = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
            var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            tables.SelectedIndexChanged += (sender, e) =>
            {
                switches.Items.Clear();
                foreach (var property in Switches(tables.SelectedItem))
                {
                    switches.Items.Add(property.Name, (bool)property.GetValue(tables.SelectedItem));
                }
            };
            switches.ItemCheck += (sender, e) => Switches(tables.SelectedItem).First(p => p.Name == (string)switches.Items[e.Index]).SetValue(tables.SelectedItem, e.NewValue == CheckState.Checked);
            using var form = new Form { Text = "Inaktive Datensätze", Size = new System.Drawing.Size(360, 360), StartPosition = FormStartPosition.CenterParent, AcceptButton = ok };
            form.Controls.Add(switches);
            form.Controls.Add(tables);
            form.Controls.Add(ok);
            if (form.ShowDialog(GardatraMain.MainForm) == DialogResult.OK)
            {
                settings.ForEach(HostBlockingInfo.WriteInactiveSettings);
            }
        }

        /// <summary>Tells the user that the table's inactive records are left out of that use; true when it did.</summary>
        public bool ShowInactiveRecordMessage(string tableLogicalName, InactiveScope scope, ReadOnlyDynamicClass record)
        {
            var blockingInfo = GardatraMain.Container.ResolveType<ValnoRo.Database.Interfaces.IBlockingInfo>();
            if (!blockingInfo.IsInactive(scope, tableLogicalName))
            {
                return false;
            }
            MessageBox.Show(GardatraMain.MainForm, "Inaktive Datensätze der Tabelle " + tableLogicalName.TrimStart(',') + " werden hier nicht berücksichtigt (" + scope + ").",
                GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        private static IEnumerable<System.Reflection.PropertyInfo> Switches(object settings) =>
            settings == null ? Enumerable.Empty<System.Reflection.PropertyInfo>() : settings.GetType().GetProperties().Where(p => p.PropertyType == typeof(bool) && p.CanWrite);
    }

    /// <summary>
    /// IPrintFormatManager: the print dialog lists the formats of the type (format manager) and prints the current
    /// address with the one chosen; the host has no report engine, so the print job goes to the CRM's log.
    /// </summary>
    public class HostPrintFormats
    {
        private readonly HostViews _views;

        public HostPrintFormats(HostViews views)
        {
            _views = views;
        }

        public void PrintDialog(FormatType ft)
        {
            var formatManager = GardatraMain.Container.ResolveType<IFormatManager>();
            var formats = new ListBox { Dock = DockStyle.Fill };
            foreach (var area in formatManager.GetFormatAreas(FormatAreaFlags.System | FormatAreaFlags.Groups | FormatAreaFlags.Users))
            {
                formats.Items.AddRange(formatManager.GetFormatNames(ft, area).Select(name => (object)(area + "\\" + name)).ToArray());
            }
            var print = new Button { Text = "Drucken", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            using var form = new Form { Text = "Drucken – " + ft, Size = new System.Drawing.Size(360, 360), StartPosition = FormStartPosition.CenterParent, AcceptButton = print };
            form.Controls.Add(formats);
            form.Controls.Add(print);
            if (form.ShowDialog(GardatraMain.MainForm) == DialogResult.OK && formats.SelectedItem != null)
            {
                GardatraMain.Logger.Info("Druckauftrag: " + ft + " " + formats.SelectedItem + ", ADDRESSES " + _views.View("ADDRESSES").CurrentId);
            }
        }
    }
}
