/*
 * Describes a drag-and-drop target. The mask type is fixed at construction, while Row, Column,
 * PosX and PosY stay 0 until set.
 */
namespace ValnoRo.ViewManager.Classes
{
    public class DragDropLocation
    {
        #region Properties

        public GardatraMaskType Type { get; set; }

        public int Row { get; set; }

        public int Column { get; set; }

        public int PosX { get; set; }

        public int PosY { get; set; }
        #endregion

        #region Constructors

        public DragDropLocation(GardatraMaskType type)
        {
            Type = type;
        }
        #endregion
    }
}
