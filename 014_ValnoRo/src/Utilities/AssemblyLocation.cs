/*
 * Names where an assembly is loaded from: GAC, module folder, or absolute path.
 */
namespace ValnoRo.Utilities
{
    public enum AssemblyLocation
    {
        Gac,
        GardatraModule,
        AbsolutePath
    }
}
