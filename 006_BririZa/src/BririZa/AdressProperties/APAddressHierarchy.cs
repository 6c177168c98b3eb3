using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BririZa.AddressHierarchy;
using BririZa.BuildHierarchy;
using Gardatra.BririZa;
using ValnoRo;
using ValnoRo.Database.Classes;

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
        /// The stored build configuration, re-read and written back in the current form; there is
        /// no dialog to edit it in this build, so nothing counts as changed.
        /// </summary>
        public bool ConfigCreateHierarchyFamily(string configString, out string newConfigString)
        {
            newConfigString = configString;
            if (string.IsNullOrEmpty(configString)) return false;
            var config = new BuildHierarchyConfig();
            config.MakeCopy(BuildHierarchyConfig.LoadFromString(configString));
            newConfigString = config.SaveToString();
            return false;
        }

        public bool CreateHierarchyFamily(int dataSourceId, bool buildHMode, out int newId)
        {
            newId = 0;
            throw new NotSupportedException("CreateHierarchyFamily is not part of this build.");
        }

        public int DisplayMainAndSubAddresses(int mainId)
        {
            throw new NotSupportedException("DisplayMainAndSubAddresses is not part of this build.");
        }

        public bool HandleSingleAddresses(int tableHandle, int adrId, out int newAdrId)
        {
            newAdrId = 0;
            throw new NotSupportedException("HandleSingleAddresses is not part of this build.");
        }
    }
}
