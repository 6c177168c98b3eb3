/*
 * Gives access to the active rich-edit control, typed as object, and its clipboard actions.
 */
namespace ValnoRo.Commands.Interfaces
{
    public interface IRibbonContextControlRtf
    {
        object CurrentRichEditControl { get; }

        void CutCommand();

        void CopyCommand();

        void PasteCommand();
    }
}
