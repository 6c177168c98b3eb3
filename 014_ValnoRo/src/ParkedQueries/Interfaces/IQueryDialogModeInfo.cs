/*
 * Exposes a read-only SuppressQueryMode value.
 */
using ValnoRo.Database.Interfaces.Data;

namespace ValnoRo.ParkedQueries.Interfaces
{
    public interface IQueryDialogModeInfo
    {
        SuppressQueryMode SuppressMode { get; }
    }
}
