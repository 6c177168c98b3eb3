/*
 * Settings page of one duplicates plugin, matched by PluginId. It exposes a WinForms control,
 * exchanges its settings as a string through GetSettings and SetSettings, checks them with IsValid
 * and raises ChangesMadeEvent on edits.
 */
using System;
using System.Windows.Forms;

using ValnoRo.UnitOfWorkManagement;

namespace ValnoRo.Duplicates.Interfaces
{
    public interface IDuplicatesConfigurationPage
    {
        Guid PluginId { get; }

        UserControl ConfigurationControl { get; }

        string GetSettings();

        void Init(GardatraUnitOfWork uow);

        bool IsValid(out string errorMessage);

        bool SetSettings(string settings);

        bool HasChanged(string newSettings);

        event EventHandler ChangesMadeEvent;
    }
}
