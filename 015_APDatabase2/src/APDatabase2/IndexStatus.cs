/*
 * Lists the states a sort index can be in: pending edits, system-owned, or a sub-sort.
 */
namespace APDatabase2
{
  public enum IndexStatus
  {
    New,
    Modify,
    Delete,
    System,
    Unchanged,
    Subsort
  }
}
