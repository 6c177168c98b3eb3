/*
 * A single settable flag named IgnoreChangePropertyEvent, with no other members.
 */
namespace ValnoRo.Database.Interfaces
{
    public interface ICurrentViewDataExt
    {
        #region interface ICurrentViewDataExt
        bool IgnoreChangePropertyEvent { get; set; }
        #endregion
    }
}
