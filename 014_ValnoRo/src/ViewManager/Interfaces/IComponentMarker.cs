namespace ValnoRo.ViewManager.Interfaces
{
    /// <summary>
    /// Marks the base properties object of a view (IViewController.GetBaseProperties).
    /// </summary>
    public interface IComponentMarker
    {
    }
}
