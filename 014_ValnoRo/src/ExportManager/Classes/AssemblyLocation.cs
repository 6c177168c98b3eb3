/*
 * Assembly locations: GAC, Gardatra module or absolute path; Gac is zero.
 */
namespace ValnoRo.ExportManager.Classes
{
    public enum AssemblyLocation
    {
        Gac = 0,
        GardatraModule = 1,
        AbsolutePath = 2,
    }
}
