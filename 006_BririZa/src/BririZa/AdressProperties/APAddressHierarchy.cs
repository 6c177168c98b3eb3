using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BririZa.AddressHierarchy;
using BririZa.BuildHierarchy;
using BririZa.Properties;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using Gardatra.BririZa;
using ValnoRo;
using ValnoRo.Database.BusinessObjects.Data;
using ValnoRo.Database.Classes;
using ValnoRo.Database.Data;
using ValnoRo.Database.Interfaces;
using ValnoRo.GridControls.Interfaces;

namespace BririZa.AdressProperties
{
    /// <summary>
    /// COM class behind IAPAddressHierarchy: the address hierarchy dialog and the build hierarchy
    /// dialog; the values chosen in the last dialog are read through the properties. Its class id
    /// and ProgId are not in the sources, so none is given here.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class APAddressHierarchy : IAPAddressHierarchy
    {
        private string _groups = string.Empty;

        public bool ShowDialog(int mode)
        {
            var descriptor = new AdressPropDescriptor();
            descriptor.Init(string.Empty, 0);
            using (var dialog = new AddressHierarchyDialog((HierarchyMode)mode, descriptor))
            {
                if (!dialog.NoDialogNeeded && dialog.ShowDialog(GardatraMain.MainForm) != DialogResult.OK)
                    return false;
                _groups = dialog.GetSelectedGroups;
                GetSelectedUserName = dialog.GetUserName;
                IsMainRecord = dialog.IsMainRecord;
                TableTemplate = dialog.GetTableTemplate;
                IsPrivate = dialog.GetAddressType == GroupAssignmentControl.AddressType.Private;
                IsPublic = dialog.GetAddressType == GroupAssignmentControl.AddressType.Public;
                return true;
            }
        }

        public string GetSelectedGroups => _groups;
        public string GetSelectedUserName { get; private set; } = string.Empty;
        public bool IsMainRecord { get; private set; }
        public bool IsPrivate { get; private set; }
        public bool IsPublic { get; private set; } = true;
        public string TableTemplate { get; private set; } = string.Empty;

        public void SetSelectedGroups(string userGroups)
        {
            _groups = userGroups ?? string.Empty;
        }

        public bool ShowBuildHierarchyDialog(int tableHandle, out int currentID, out bool useExitingAddress)
        {
            using (var dialog = new BuildHierarchyDialog(tableHandle))
            {
                bool ok = dialog.ShowDialog(GardatraMain.MainForm) == DialogResult.OK;
                currentID = ok ? dialog.CurrentId : 0;
                useExitingAddress = ok && dialog.UseExitingAddress;
                return ok;
            }
        }

        /// <summary>
        /// Lets the user edit the build configuration: the address fields and sub tables of the schema with the
        /// actions of the configuration string. newConfigString is the edited configuration after OK; on Cancel it
        /// stays the configuration string and the result is false.
        /// </summary>
        public bool ConfigCreateHierarchyFamily(string configString, out string newConfigString)
        {
            newConfigString = configString;
            var config = new HierarchyFamily(configString ?? string.Empty).Config;
            using (var dialog = new BuildHierarchyWizard(config))
            {
                if (dialog.ShowDialog(GardatraMain.MainForm) != DialogResult.OK)
                {
                    return false;
                }
            }
            newConfigString = config.SaveToString();
            return true;
        }

        /// <summary>
        /// Makes the current address of the data source a sub address of a new main address, made from it as the
        /// family configuration says; in build-hierarchy mode every other address of the data source joins as a sub
        /// address too. newId is the new main address.
        /// </summary>
        public bool CreateHierarchyFamily(int dataSourceId, bool buildHMode, out int newId)
        {
            newId = 0;
            var dataSource = GardatraMain.Container.ResolveType<IDatabaseController>().GetDataSource(dataSourceId);
            var family = new HierarchyFamily();
            Address source = family.GetAddress(dataSource?.CurrentRecord?.CurrentId);
            if (source == null)
            {
                return false;
            }
            var others = buildHMode ? new XPCollection<Address>(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork, dataSource.Filter).Where(a => a.ID != source.ID).ToList() : new List<Address>();
            newId = family.CreateMain(source, others).ID;
            GardatraMain.Container.ResolveType<IGridController>().ReloadTableDataSources("ADDRESSES", newId);
            return true;
        }

        /// <summary>
        /// Shows the family of the main address (the main address and its sub addresses); returns the address
        /// chosen, 0 when none was.
        /// </summary>
        public int DisplayMainAndSubAddresses(int mainId)
        {
            using (var dialog = new DlgTableView("ADDRESSES", new BinaryOperator("MAINID", mainId).ToString()))
            {
                return dialog.ShowDialog(GardatraMain.MainForm) == DialogResult.OK && dialog.SelectedRecordId != null ? Convert.ToInt32(dialog.SelectedRecordId) : 0;
            }
        }

        /// <summary>
        /// A single address that is to take part in a hierarchy: as the family configuration says, it stays single,
        /// or becomes a sub address of a main address with the same family fields, or of a new main address made
        /// from it (asking the user first when so configured). newAdrId is the main address to use (the address
        /// itself when it stays single); false when the user cancels. An address in a hierarchy gives its main
        /// address.
        /// </summary>
        public bool HandleSingleAddresses(int tableHandle, int adrId, out int newAdrId)
        {
            newAdrId = 0;
            var family = new HierarchyFamily();
            Address address = family.GetAddress(adrId);
            if (address == null)
            {
                return false;
            }
            if (!address.GetAddressRecordHierarchyType().HasFlag(AddressRecordHierarchyType.SingleAddress))
            {
                newAdrId = Convert.ToInt32(address.GetMemberValue("MAINID"));
                return true;
            }

            newAdrId = adrId;
            var handling = family.Config.SingleAddressHandling;
            if (handling == SingleAddressHandlingType.Default)
            {
                return true;
            }
            bool ask = handling == SingleAddressHandlingType.AskUser;
            Address main = family.FindMain(address);
            if (main != null)
            {
                var answer = ask ? XtraMessageBox.Show(GardatraMain.MainForm, string.Format(Resources.RES_HandleSingleAddress_FoundMainAddress, main.GetMultilineDisplayName()),
                    Resources.CaptionSkeepSingleAddressOrCreateNewAddressHIerarchie, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) : DialogResult.Yes;
                if (answer == DialogResult.Cancel)
                {
                    newAdrId = 0;
                    return false;
                }
                if (answer == DialogResult.Yes)
                {
                    family.MakeSub(address, main);
                    family.Save();
                    newAdrId = main.ID;
                    return true;
                }
            }
            var build = ask ? XtraMessageBox.Show(GardatraMain.MainForm, string.Format(Resources.RES_HandleSingleAddress_AskBuildHierarchy, address.GetMultilineDisplayName()),
                Resources.CaptionSkeepSingleAddressOrCreateNewAddressHIerarchie, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) : DialogResult.Yes;
            if (build == DialogResult.Cancel)
            {
                newAdrId = 0;
                return false;
            }
            if (build == DialogResult.Yes)
            {
                newAdrId = family.CreateMain(address, new List<Address>()).ID;
            }
            GardatraMain.Container.ResolveType<IGridController>().ReloadTableDataSources("ADDRESSES", newAdrId);
            return true;
        }
    }
}
