/*
 * Lets the user pick a membership area and an export format for the serial letter, and stores both
 * in SerialLetterConfig.Current. OnLoad fills the area list and preselects an entry. Each area
 * change reloads the format list for that area and preselects a format. ManageConfig writes the
 * current pair and saves it, but only once CanManageConfig is true, so selections made while
 * OnLoad fills the lists are not saved halfway.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BririZa.Serialletter.Helper;
using ValnoRo;
using ValnoRo.ExportManager.Interfaces;

namespace Gardatra.BririZa.Serialletter
{
    public partial class Repertory : DevExpress.XtraEditors.XtraUserControl, IElement
    {
        private bool CanManageConfig { get; set; }

        public ElementType Type
        {
            get
            {
                return ElementType.Repertory;
            }
        }

        public Repertory()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null area stores a null name with IsGroup false, and a null format stores a null name.
        /// </summary>
        void ManageConfig()
        {
            if (CanManageConfig)
            {
                Membership m = _cbArea.SelectedItem as Membership;
                IExportFormat f = _cbFormatName.SelectedItem as IExportFormat;
                SerialLetterConfig.Current.Membership = m != null ? m.Name : null;
                SerialLetterConfig.Current.IsGroup = m != null ? m.IsGroup : false;
                SerialLetterConfig.Current.FormatName = f != null ? f.Name : null;
                SerialLetterConfig.Current.Save();
            }
        }

        void OnLoad(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            // The guard stays off while setting SelectedItem fires the change handler, so that
            // handler's ManageConfig call does nothing until loading ends.
            CanManageConfig = false;
            List<Membership> memberships = Membership.GetMemberships().ToList();

            memberships.ForEach(m => _cbArea.Properties.Items.Add(m));

            // The area is chosen in this order: the saved name, matched ignoring case and with the
            // same IsGroup; then a non-group "System"; then the first entry; then null if the list
            // is empty.
            Membership selected = memberships.Where(m => string.Compare(SerialLetterConfig.Current.Membership, m.Name, StringComparison.OrdinalIgnoreCase) == 0 && m.IsGroup == SerialLetterConfig.Current.IsGroup).FirstOrDefault();
            if (selected == null)
            {
                selected = memberships.Where(m => string.Compare("System", m.Name, StringComparison.OrdinalIgnoreCase) == 0 && m.IsGroup == false).FirstOrDefault();
            }

            Membership defaultSys = selected;
            if (defaultSys == null && memberships.Count > 0)
            {
                defaultSys = memberships[0];
            }

            _cbArea.SelectedItem = defaultSys;
            CanManageConfig = true;
            // This explicit call saves the final selection once, after the guard is on.
            ManageConfig();
        }

        void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender == _cbArea)
            {
                Membership m = _cbArea.SelectedItem as Membership;

                // The format list is cleared and disabled first, so a null area leaves it empty
                // and disabled.
                _cbFormatName.Properties.Items.Clear();
                _cbFormatName.Text = null;
                _cbFormatName.Enabled = false;

                if (m == null)
                {
                    return;
                }

                _cbFormatName.Enabled = true;
                IExportManagerController controller = GardatraMain.Container.ResolveType<IExportManagerController>();
                // Formats are kept only when their provider name matches the first People data
                // provider. If no such provider exists, the name is null and only formats with a
                // null ProviderName pass the comparison.
                string providerName = controller.GetDataProviders().Where(p => p.Type == ValnoRo.ExportManager.Interfaces.DataType.People).Select(p => p.Name).FirstOrDefault();
                List<IExportFormat> formats = controller.GetFormats(m.Name, m.IsGroup).Where(p => string.Compare(p.ProviderName, providerName, StringComparison.OrdinalIgnoreCase) == 0).ToList();

                formats.ForEach(f => _cbFormatName.Properties.Items.Add(f));

                IExportFormat selected = formats.Where(f => string.Compare(f.Name, SerialLetterConfig.Current.FormatName, StringComparison.OrdinalIgnoreCase) == 0).FirstOrDefault();
                // If the saved format name is not offered for this area, the first format is
                // chosen; an empty list leaves no selection.
                if (selected == null && formats.Count > 0)
                {
                    selected = formats[0];
                }

                _cbFormatName.SelectedItem = selected;
                // This call saves even when setting SelectedItem did not change the index and so
                // raised no event.
                ManageConfig();
            }
            else if (sender == _cbFormatName)
            {
                ManageConfig();
            }
        }
    }
}
