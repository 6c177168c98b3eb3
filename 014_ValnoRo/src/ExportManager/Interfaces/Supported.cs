/*
 * Supported is a bit-flag set, so its values combine by OR; for example, Config | Table gives
 * 0x05. Scope is a plain enum.
 */
using System;


namespace ValnoRo.ExportManager.Interfaces
{
    [Flags]
    public enum Supported
    {
        Config  = 0x01,
        RunFormat = 0x02,
        Table   = 0x04,
        FileOpen= 0x08,
        FileNew = 0x10,
        Advanced = 0x20,
        RelatedFields = 0x40,
        Clean = 0x80
    }


    public enum Scope
    {
        Query,
        Current,
        All
    }
}
