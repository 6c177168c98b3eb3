using System;
using ValnoRo.UserControlLib.BusinessObjects;

namespace ValnoRo.UserControlLib.Interfaces
{
    /// <summary>
    /// Interface für F3 Action Controls
    /// </summary>
    public interface ISupportDoF3F8Action
    {
        /// <summary>
        /// Event für F3 Action
        /// </summary>
        event EventHandler<APDoF3F8ActionEventArgs> OnDoF3F8Action;
        
        /// <summary>
        /// Setzt die Cursorposition
        /// </summary>
        /// <param name="pos">Position</param>
        void SetCursorPosition(int pos);
    }
}
