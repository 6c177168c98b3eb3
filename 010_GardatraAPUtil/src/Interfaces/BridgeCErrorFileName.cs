/*
 * Validation error codes for format file names, with explicit values from 1000 to 1005, so
 * reordering the members does not change any code that a caller compares against.
 */
using System;
using System.Runtime.InteropServices;

namespace Gardatra.APUtil.Interfaces
{
    //NOTE Must be identical to Gardatra.Data.Client.FormatManager.CErrorFileName
    [ComVisible(true)]
	[Guid("7C803E64-495A-4FBB-88DA-F00E465EF2A9")]
    public enum BridgeCErrorFileName
    {
        cErrorEmptyName = 1000,
        cErrorIvalidLength = 1001,
        cErrorIvalidChar = 1002,
        cErrorEmptyArea = 1003,
        cErrorInvalidArea = 1004,
        cErrorInvalidPathLength = 1005
    }
}
