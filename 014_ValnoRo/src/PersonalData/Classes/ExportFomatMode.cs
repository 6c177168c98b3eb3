/*
 * Serializable two-way choice: OnlyExportAndTransfer is 0 and All is 1.
 */
using System;

namespace ValnoRo.PersonalData.Classes
{
    [Serializable]
    public enum ExportFomatMode
    {
        OnlyExportAndTransfer,
        All
    }
}
