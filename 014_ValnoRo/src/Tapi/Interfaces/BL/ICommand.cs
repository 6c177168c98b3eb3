/*
 * A command with a type, an info text and a bool Execute; ActionEventHandler receives one.
 */
namespace ValnoRo.Tapi.Interfaces.BL
{
    public delegate bool ActionEventHandler(ICommand command);

    public interface ICommand
    {
        string Type { get; }

        bool Raise { get; set; }

        string Info();

        bool Execute();
    }
}
