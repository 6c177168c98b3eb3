namespace BririZa.BuildHierarchy
{
  /// <summary>
  /// How a field or sub table is carried over when a hierarchy is built.
  /// </summary>
  public enum ActionType
  {
    Ignore,

    Move,

    Copy
  }

  public enum ItemType
  {
    Field,

    HierarchyField,

    SubTable
  }

  /// <summary>
  /// Outcome chosen for a single address during hierarchy building.
  /// </summary>
  public enum SingleAddressHandlingResult
  {
    KeepSingleAddress,

    CreateNewHierarchy,

    UseSelectedMainAddress,

    SplitSelectedSingleAddress
  }

  public enum SingleAddressHandlingType
  {
    Default,

    AskUser,

    BuildHierarchy
  }
}
