/*
 * Opens the letter editor for a format, with its area and name passed alongside.
 */
namespace ValnoRo.SingleLetter.Interfaces
{
    public interface ISingleLetterControllerUI
    {
        void ShowSingleLetterEditor(IFormat format, string area, string name);
    }
}
