/*
 * Three plain values; None is 0 and so is the default.
 */
namespace ValnoRo.Database.Classes
{
    public enum CalculationType
    {
        None,
        Visually,
        Advanced,
    }
}
