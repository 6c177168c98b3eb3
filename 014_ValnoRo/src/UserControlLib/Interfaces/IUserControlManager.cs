using System.Drawing;
using ValnoRo.Utilities;
using ValnoRo.UserControlLib.BusinessObjects;

namespace ValnoRo.UserControlLib.Interfaces
{
    /// <summary>
    /// Interface für den UserControlManager
    /// </summary>
    public interface IUserControlManager
    {
        /// <summary>
        /// Initialisierung Mef
        /// </summary>
        void InitMefControls();

        /// <summary>
        /// Hinzufügen eines UserControls
        /// </summary>
        /// <param name="controlId">Guid des zu hinzufügenden Controls</param>
        /// <param name="flags">Controlflags</param>
        /// <param name="assemblyLocation">Dateispeicherort</param>
        /// <param name="assemblyName">Assembly Name</param>
        /// <param name="className">Klassenname</param>
        /// <param name="displayName">Anzeigename</param>
        /// <param name="smallIcon">Kleines Symbol</param>
        /// <param name="largeIcon">Großes Symbol</param>
        void AddUserControl(string controlId, UserControlFlags flags, AssemblyLocation assemblyLocation, string assemblyName, string className, string displayName, Image smallIcon = null, Image largeIcon = null);

        /// <summary>
        /// Löschen aller UserControls
        /// </summary>
        void ClearUserControls();

        /// <summary>
        /// GetUserControlCount
        /// </summary>
        /// <returns></returns>
        int GetUserControlCount();

        /// <summary>
        /// Ausgabe des ControlIndex
        /// </summary>
        /// <param name="controlId"> GUID des Controls</param>
        /// <param name="searchForClass">Gibt an ob auch nach dem Klassennamen gesucht werden soll</param>
        int GetUserControlIndex(string controlId, bool searchForClass);

        /// <summary>
        /// Ausgabe der ControlId
        /// </summary>
        /// <param name="index">Int des Controlls</param>
        /// <returns></returns>
        string GetUserControlId(int index);

        /// <summary>
        /// Nach UserControl Id suchen und Name zurückgeben
        /// </summary>
        /// <param name="controlId"></param>
        /// <returns></returns>
        string GetUserControlName(string controlId);

        /// <summary>
        /// Nach UserControl suchen und Displayname zurückgeben
        /// </summary>
        /// <param name="controlId">GUID des Controls</param>
        /// <returns></returns>
        string GetUserControlDisplayName(string controlId);

        /// <summary>
        /// Rückgabe des Assemblyspeicherorts
        /// </summary>
        /// <param name="controlId">GUID des Controls</param>
        /// <returns></returns>
        AssemblyLocation GetUserControlAssemblyLocation(string controlId);

        /// <summary>
        /// Rückgabe des Assemblynamens
        /// </summary>
        /// <param name="controlId">GUID des Controls</param>
        /// <returns></returns>
        string GetUserControlAssemblyName(string controlId);

        /// <summary>
        /// Rückgabe des Klassennames
        /// </summary>
        /// <param name="controlId">GUID des Controls</param>
        /// <returns></returns>
        string GetUserControlClassName(string controlId);

        /// <summary>
        /// Rückgabe des Controlflags
        /// </summary>
        /// <param name="controlId">GUID des Controls</param>
        /// <returns></returns>
        UserControlFlags GetUserControlFlags(string controlId);

        /// <summary>
        /// Rückgabe des Image des Controls
        /// </summary>
        /// <param name="controlId">GUID des Controls</param>
        /// <param name="largeBitmap">Kleines oder Großes Symbol</param>
        /// <returns></returns>
        Image GetUserControlImage(string controlId, bool largeBitmap);

        /// <summary>
        /// Erstellt das Control
        /// </summary>
        /// <param name="controlId">GUID des Controls</param>
        /// <returns></returns>
        System.Windows.Forms.Control CreateControl(string controlId);
    }
}
