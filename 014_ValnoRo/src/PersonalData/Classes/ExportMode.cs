/*
 * Flag set of export formats; Pdf|Csv = 3 selects both.
 */
using System;

namespace ValnoRo.PersonalData.Classes
{
    [Flags]
    [Serializable]
    public enum ExportMode
    {
        NotDefined = 0,
        Pdf = 1,
        Csv = 2
    }
}
