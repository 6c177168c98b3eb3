/*
 * Loads and saves the settings of a view element as strings, in pairs for user scope and global
 * scope.
 */
namespace ValnoRo.UserControlLib.ExternalControls
{
    public interface IGardatraViewElementSettings
    {
        void LoadUserSettings(string userSettings);
        string SaveUserSettings();
        void LoadSettings(string globalSettings);
        string SaveSettings();
    }
}
