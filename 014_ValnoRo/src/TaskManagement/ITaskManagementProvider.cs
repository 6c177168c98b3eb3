/*
 * A task sync provider that loads its settings from a string and returns them as one. It
 * validates, synchronizes one task or all of them, and supplies a caption, a Guid, an ordinal, a
 * visibility flag and a settings control typed as object.
 */
using ValnoRo.Database.BusinessObjects.Data.TaskManagement;
using System;

namespace ValnoRo.TaskManagement
{
    public interface ITaskManagementProvider
    {
        bool LoadSettings(string settings);

        string GetCurrentSettings();

        TaskSyncResult Synchronize(GardatraTask gardatraTask);

        TaskSyncResult ExecuteSynchronization();

        object ProviderSettingsUserControl { get; }

        string ProviderCaption { get; }

        Guid ProviderId { get; }

        int Ordinal { get; }

        bool Visible { get; }

        bool Validate();
    }
}
