/*
 * Serializable field value types for export; String is zero, the default.
 */
using System;

namespace ValnoRo.ExportManager.Classes
{
    [Serializable]
    public enum FieldType
    {
        String = 0,
        DateTime = 1,
        Boolean = 2,
        Float = 3,
        Int = 4,
    }
}
