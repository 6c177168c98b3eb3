/*
 * An extension entry with a settable name, number and note.
 */
namespace ValnoRo.Tapi.Interfaces.BL
{
    public interface ISubstation
    {
        string Name { get; set; }

        string Number { get; set; }

        string Note { get; set; }
    }
}
