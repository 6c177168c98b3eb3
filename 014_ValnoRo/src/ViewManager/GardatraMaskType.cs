/*
 * Kind of mask; Undefined is fixed at 99, apart from 0 and 1.
 */
namespace ValnoRo.ViewManager
{
    public enum GardatraMaskType
    {
        Gardatra,
        MyGardatra,
        Undefined = 99
    }
}
