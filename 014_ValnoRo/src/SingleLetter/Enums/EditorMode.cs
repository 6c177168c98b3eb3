/*
 * Two editor states, Edit (0) and Preview (1); an unset field of this type reads as Edit.
 */
using System.Windows.Forms;

namespace ValnoRo.SingleLetter.Enums
{
    public enum EditorMode
    {
        Edit,
        Preview,
    }
}
