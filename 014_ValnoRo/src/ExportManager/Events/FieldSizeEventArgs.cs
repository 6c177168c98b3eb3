/*
 * Event data pairing an import field and its value with the field's allowed size and the value's
 * own size; all four members are settable after construction.
 */
using System;
using ValnoRo.ExportManager.Interfaces;

namespace ValnoRo.ExportManager.Events
{
    public class FieldSizeEventArgs : EventArgs
    {

        public IImportField Field { get; set; }
        public object Value { get; set; }
        public int AllowedSize { get; set; }
        public int ValueSize { get; set; }

        public FieldSizeEventArgs(IImportField field, object value, int allowedSize, int valueSize)
        {
            Field = field;
            Value = value;
            AllowedSize = allowedSize;
            ValueSize = valueSize;
        }
    }
}
