using System;
using System.Drawing;
using System.Windows.Forms;
using ValnoRo.Database.Schema;

namespace ValnoRo.UserControlLib.Interfaces
{
        /// <summary>
    /// Interface für das ContextMenu RouteControl
    /// </summary>
    public interface IRelationRouteControl
    {
        /// <summary>
        /// Die von dem Dialog zurückgegeben Route
        /// </summary>
        /// <remarks>
        /// Außerdem muss <see cref="Checked"/> überprüft werden ob
        /// die Werte akzeptiert wurden
        /// </remarks>
        RelationRoute Route { get; }

        /// <summary>
        /// Zeigt aktivität an
        /// </summary>
        bool Checked { get; set; }

        /// <summary>
        /// Wird die Route jetzt aktiv oder ist diese Status nicht
        /// komplett aktiv
        /// </summary>
        bool RouteActive { get; set; }

        /// <summary>
        /// Zeigt an ob nur der Text angezeigt werden soll
        /// </summary>
        bool ShowOnlyText { get; set; }

        /// <summary>
        /// Zeigt den Beschrieb im Control an
        /// </summary>
        string DescriptionText { get; set; }

        /// <summary>
        /// Initialisiert den Dialog und setzt <see cref="Route"/> auf den Wert von <paramref name="route"/>
        /// </summary>
        /// <param name="route">Route der Initialisiert</param>
        /// <param name="maxSize">Maximale Größe des Popups Controls</param>
        /// <param name="allInfo">Ob nur die RelationRouteDetails Values angezeigt werden sollen oder auch die start und endwerte</param>
        /// <param name="mode">The dialog mode to view/edit the source and destination table.</param>
        void Init(RelationRoute route, Size maxSize, bool allInfo = false, DialogMode mode = DialogMode.Normal);

        /// <summary>
        /// Wenn der Wert geändert wurde
        /// </summary>
        event EventHandler<ItemCheckEventArgs> CheckChanged;
    }
}
