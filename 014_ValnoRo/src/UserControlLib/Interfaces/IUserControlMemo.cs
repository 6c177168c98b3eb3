using System.Windows.Forms;

namespace ValnoRo.UserControlLib.Interfaces
{
    /// <summary>
    /// Interface UserControlMemo
    /// </summary>
    public interface IUserControlMemo : IUserControlBase, ISupportDoF3F8Action, ISupportOleInteraction
    {
        /// <summary>
        /// Innenliegendes Control
        /// </summary>
        Control InnerControl { get; }

        /// <summary>
        /// Setzt die Selektion im inneren Control
        /// </summary>
        /// <param name="start">Startwert (char start index)</param>
        /// <param name="length">Länge der Selektion</param>
        void SetSelection(int start, int length);
    }
}
