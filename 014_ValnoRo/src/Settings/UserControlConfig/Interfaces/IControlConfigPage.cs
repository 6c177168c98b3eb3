/*
 * One page of a configuration dialog: it loads and saves settings either on its own or against a
 * given IUserControlSettings, validates itself, and exposes a name, a title, an image and the
 * UserControl it shows.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ValnoRo.Settings.UserControlConfig.Interfaces
{
    public interface IControlConfigPage
    {
        void LoadSettings();
        void LoadSettings(IUserControlSettings settings);

        void SaveSettings();
        void SaveSettings(IUserControlSettings settings);

        bool ValidatePage();
        string Name { get; } //For packages
        string Title { get; } //The display name of the Page
        Image Image { get; } 
        UserControl UserControl { get; }

    }

}
