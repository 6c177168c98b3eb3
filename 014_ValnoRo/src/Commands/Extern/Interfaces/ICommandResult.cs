/*
 * A command result gets a manager; the manager keeps a history of results and rewrites input
 * strings by replacing placeholders in them.
 */
namespace ValnoRo.Commands.Extern.Interfaces
{
    using System.Collections.Generic;

    using ValnoRo.Commands.Interfaces;

    public interface ICommandResult
    {
        void SetCommandResultManager(ICommandResultManager manager);
    }

    public interface ICommandResultManager
    {
        IList<object> CommandResultHistory { get; set; }
        string ReplacePlaceHoldersWithCommandResults(string input);
    }
}
