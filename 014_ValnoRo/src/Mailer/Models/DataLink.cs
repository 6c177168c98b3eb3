/*
 * Plain holder for three integer IDs, named entity, table and entry, with no behaviour of its own.
 */
namespace ValnoRo.Mailer.Models
{
  public class DataLink
  {
    public int EntityId { get; set; }
    public int TableId { get; set; }
    public int EntryId { get; set; }
  }
}
