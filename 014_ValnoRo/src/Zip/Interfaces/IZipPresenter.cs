using ValnoRo.Settings.UserControlConfig.Interfaces;
using System.Linq;

namespace ValnoRo.Zip.Interfaces
{
    /// <summary>
    /// Presenter interface for zip ui. This contains zip data only. No generic significance.
    /// There is no significance aside from a set of data
    /// </summary>
    public interface IZipPresenter
    {
        /// <summary>
        /// Gets the zip user configuration page.
        /// </summary>
        IControlConfigPage ZipUserConfigPage { get; }

    }
}
