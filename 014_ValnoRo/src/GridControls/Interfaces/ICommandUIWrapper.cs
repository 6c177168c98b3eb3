/*
 * Exposes a single read-only flag telling whether a command is enabled.
 */
namespace ValnoRo.GridControls.Interfaces
{
    public interface ICommandUIWrapper
    {
        bool IsCommandEnabled { get; }
    }
}
