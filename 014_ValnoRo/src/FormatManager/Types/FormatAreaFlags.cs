using System;

namespace ValnoRo.FormatManager.Types;

/// <summary>
/// Purpose of a format area.
/// </summary>
[Flags]
public enum FormatAreaFlags
{
    /// <summary>
    /// This area is a System folder
    /// </summary>
    System = 1,
    /// <summary>
    /// This area is a System Groups folder
    /// </summary>
    Groups = 2,
    /// <summary>
    /// This area is a Macro folder
    /// </summary>
    Macros = 4,
    /// <summary>
    /// This area is the user folder
    /// </summary>
    Users = 8
}
