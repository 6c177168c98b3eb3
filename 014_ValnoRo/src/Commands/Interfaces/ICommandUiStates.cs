/*
 * Holds a command's enabled, checked, radio and caption values; Checked is an int, and each value
 * has a read-only flag telling whether it was modified.
 */
namespace ValnoRo.Commands.Interfaces
{
    public interface ICommandUiStates
    {
        bool Enabled { get; set; }
        int Checked { get; set; }
        bool Radio { get; set; }
        string Caption { get; set; }
        void Reset();
        bool EnableModified { get; }
        bool CheckModified { get; }
        bool RadioModified { get; }
        bool CaptionModified { get; }
    }
}
