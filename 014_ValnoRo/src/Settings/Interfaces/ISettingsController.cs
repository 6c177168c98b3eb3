/*
 * Opens root settings from several backings (a scope plus file name, a plain file, memory, an Xdb
 * file that may be created on demand, or an encrypted file with a key), and converts root settings
 * and nodes to and from plain object references.
 */
using System;

namespace ValnoRo.Settings.Interfaces
{
    public interface ISettingsController
    {
        bool UseRunningModuleManager { get; set; }
        IRootSettings OpenSettings(DataScope Scope, String Filename);
        IRootSettings OpenFileBasedSettings(String Filename);
        IRootSettings OpenMemoryBasedSettings();
        IRootSettings OpenXdbFileBasedSettings(String Filename, bool CreateIfNeeded);
        IRootSettings OpenFileBasedSettingsEx(String Filename, bool OpenEncrypted, String EncryptionKey);
        IRootSettings RootSettingsFromObject(Object nodeAsObject);
        Object ObjectFromRootSettings(IRootSettings rootSettings);
        ISettingsNode SettingsNodeFromObject(Object nodeAsObject);
        Object ObjectFromSettingsNode(ISettingsNode settingsNode);
    }
}
