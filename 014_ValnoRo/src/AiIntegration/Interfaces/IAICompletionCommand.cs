/*
 * Declares AI text operations on a record field: expand, abbreviate, a general command with
 * settings, and a silent asynchronous variant.
 */
using System.Threading.Tasks;
using ValnoRo.Database.Data;
using ValnoRo.Database.Schema;

namespace ValnoRo.AiIntegration.Interfaces
{
    public interface IAICompletionCommand
    {
        string Expand(FieldInfo target, ReadOnlyDynamicClass record);

        string Abbreviate(FieldInfo target, ReadOnlyDynamicClass record);

        string AiCommand(string settings, string prompt, ReadOnlyDynamicClass record = null, FieldInfo target = null);

        /// <summary>
        /// Only this member is asynchronous, and settingsJson and record default to null, so a
        /// caller can pass just a prompt.
        /// </summary>
        Task<string> SilentAiCommandAsync(string prompt, string settingsJson = null, ReadOnlyDynamicClass record = null);
    }
}
