/*
 * How a component is positioned: absolutely, in MyGardatra, or in a Gardatra grid.
 */
namespace ValnoRo.ViewManager
{
    public enum ComponentPositionType
    {
        Absolute,
        MyGardatra,
        GardatraGrid
    }
}
