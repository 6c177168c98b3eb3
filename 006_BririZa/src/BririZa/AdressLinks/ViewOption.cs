namespace BririZa.AdressLinks
{
  /// <summary>
  /// This enum defines the options for viewing the list of one or more matching addresses.
  /// </summary>
  public enum ViewOption
  {
    /// <summary>
    /// Shows matching addresses as a list only.
    /// </summary>
    List,

    Diagram,

    ListAndDiagram
  }
}
