/*
 * Members after EmptyName count up from 1000, so IvalidLength is 1001 and ReservedFilename is
 * 1006.
 */
namespace ValnoRo.FormatManager.Types;

public enum FormatErrorFileName
{
    NoError = 0,
    //not specific enough
    General = 999,

    EmptyName = 1000,
    IvalidLength,
    IvalidChar,
    EmptyArea,
    InvalidArea,
    InvalidPathLength,
    ReservedFilename
}
