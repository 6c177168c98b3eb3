using System;

namespace ValnoRo.ExportManager.Events
{
    #region DoubletCheckEventArgs

    /// <summary>
    /// Instanz für das Ereignis "DoubletCheck"
    /// </summary>
    public class DoubletCheckEventArgs : EventArgs
    {
        /// <summary>
        /// Id and TableName are read-only, so a handler cannot redirect the check to another
        /// record.
        /// </summary>
        public int Id { get; }
        public string TableName { get; }

        /// <summary>
        /// Erstellt eine neue Instanz der Klasse "DoubletCheckEventArgs" 
        /// </summary>
        /// <param name="id"> Id des zu prüfenden Datensatzes</param>
        /// <param name="tableName"> Quelltabellenname</param>
        public DoubletCheckEventArgs(int id, string tableName)
        {
            Id = id;
            TableName = tableName;
        }
    }
    #endregion
}
