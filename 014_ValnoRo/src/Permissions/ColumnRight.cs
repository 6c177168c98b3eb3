/*
 * Flags where Read and Update combine to 3, and Hidden (0) is the absence of both.
 */
using DevExpress.Xpo;
using System;


namespace ValnoRo.Permissions
{
    [Flags]
    public enum ColumnRight
    {
        Hidden = 0,
        Read = 1,
        Update = 2
    }
}
