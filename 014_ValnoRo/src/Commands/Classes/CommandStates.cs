/*
 * Flags with one bit each, so several states combine with a bitwise OR; for example,
 * IsDatabaseOpened or IsUserLoggedIn gives 36.
 */
using System;

namespace ValnoRo.Commands.Classes
{
    /// <summary>
    /// States a command may depend on.
    /// </summary>
    [Flags]
    public enum CommandStates
    {
        None = 0,
        IsQueryNotEmpty = 1,
        IsSysadmin = 2,
        IsDatabaseOpened = 4,
        IsQueryOn = 8,
        IsCurrentAddress = 16,
        IsUserLoggedIn = 32,
        IsAddresses = 64,
        InQueryMode = 128,
        IsViewLoaded = 256,
        IsErpActive = 512,
        IsCurrentContact = 1024
    }
}
