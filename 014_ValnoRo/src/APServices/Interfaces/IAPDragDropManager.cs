using System.Windows.Forms;
using ValnoRo.APServices.Types;

namespace ValnoRo.APServices.Interfaces
{
    /// <summary>
    /// Implementing this interface makes sense if a more complex systme is implemented. Do not use this interface if you plan only small drag and drop events.
    /// In that case simply use the C# event concept.
    /// </summary>
    public interface IAPDragDropManager
    {
        /// <summary>
        /// Called when a drag enter event occurs.
        /// </summary>
        /// <param name="eventSource">Event source type, defines where the drop happend.</param>
        /// <param name="dataSourceHandle">If the drop to occur, identifies where in the event source </param>
        /// <param name="fieldName">name of the targeted object.</param>
        /// <param name="e">arguments of the drag event (by reference).</param>
        void OnDragEnter(APEventSource eventSource, int dataSourceHandle, string tableName, string fieldName, DragEventArgs e);

        /// <summary>
        /// Called when a drag over event occurs.
        /// </summary>
        /// <param name="eventSource">Event source type, defines where the drop happend.</param>
        /// <param name="dataSourceHandle">If the drop to occur, identifies where in the event source </param>
        /// <param name="fieldName">name of the targeted object.</param>
        /// <param name="e">arguments of the drag event (by reference).</param>
        void OnDragOver(APEventSource eventSource, int dataSourceHandle, string tableName, string fieldName, DragEventArgs e);

        /// <summary>
        /// Called when a drag drop event occurs.
        /// </summary>
        /// <param name="eventSource">Event source type, defines where the drop happend.</param>
        /// <param name="dataSourceHandle">If the drop to occur, identifies where in the event source </param>
        /// <param name="fieldName">name of the targeted object.</param>
        /// <param name="e">arguments of the drag event (by reference).</param>
        void OnDragDrop(APEventSource eventSource, int dataSourceHandle, string tableName, string fieldName, DragEventArgs e);
    }
}
