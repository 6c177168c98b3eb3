using ValnoRo.Database;
using ValnoRo.UserControlLib.BusinessObjects;

namespace ValnoRo.UserControlLib.Interfaces
{
    /// <summary>
    /// Interface für Bilder im Control
    /// </summary>
    public interface IUserControlPicture : IUserControlBase 
    {
        /// <summary>
        /// Gibt an wie das Image an die Größe des Controls angepasst wird
        /// </summary>
        PictureSizeMode SizeMode { get; set; }    

        /// <summary>
        /// Gibt an wie das Image im Control gezeigt wird.
        /// </summary>
        PictureViewMode ViewMode { get; set; }

        /// <summary>
        /// Logischer Tabelle aus der das Image stammt
        /// </summary>
        string TableLogicalName { get; set; }

        /// <summary>
        /// Aktualisiert die Image im Control
        /// </summary>
        void RefreshImage();

        /// <summary>
        /// Zeigt das Image im Control.
        /// </summary>
        ImageItem Image { get; }
    }
}
