/*
 * Describes data as Meta items, each with a logical and a display name, which define equality and
 * hashing. MetaTable adds its fields, IDs, HTML and filter IDs and a relation route. MetaField
 * adds replacement, HTML and sort details, and MetaMail adds an address.
 */
using System;
using System.Collections.Generic;

using ValnoRo.Database.Schema;

namespace ValnoRo.Mailer.Models
{
  public class Meta : IEquatable<Meta>
  {
    public string LogicalName { get; set; }
    public string DisplayName { get; set; }

    /// <summary>
    /// Returns the display name, so list controls show it; a null DisplayName yields null.
    /// </summary>
    public override string ToString()
    {
      return DisplayName;
    }

    public bool Equals(Meta other)
    {
      if (ReferenceEquals(null, other))
        return false;
      if (ReferenceEquals(this, other))
        return true;
      // Static object.Equals treats two null names as equal, so items with both names null compare
      // equal.
      return Equals(other.LogicalName, LogicalName) && Equals(other.DisplayName, DisplayName);
    }

    public override bool Equals(object obj)
    {
      if (ReferenceEquals(null, obj))
        return false;
      if (ReferenceEquals(this, obj))
        return true;
      // Requires the exact runtime type, so a MetaTable and a MetaField with the same names are
      // not equal through this overload.
      if (obj.GetType() != GetType())
        return false;
      return Equals((Meta) obj);
    }

    public override int GetHashCode()
    {
      unchecked
      {
        // Uses the same two names as Equals, so equal items hash alike. Null names count as 0, and
        // unchecked lets the multiply by 397 wrap instead of throwing.
        return ((LogicalName != null ? LogicalName.GetHashCode() : 0)*397) ^ (DisplayName != null ? DisplayName.GetHashCode() : 0);
      }
    }
  }

  public class MetaTable : Meta
  {
    public List<MetaField> Fields { get; set; }
    public int TableID { get; set; }
    public string HtmlID { get; set; }
    public string FilterID { get; set; }
    public RelationRoute Route { get; set; }

    public MetaTable()
    {
      // Starts with an empty list, so adding fields needs no null check.
      Fields = new List<MetaField>();
    }
  }

  public class MetaMail : Meta
  {
    public string EmailAddress { get; set; }
  }

  public class MetaField : Meta
  {
    public string ReplaceField { get; set; }
    public string HtmlStyle { get; set; }
    public string HtmlOuter { get; set; }
    public string Sort { get; set; }
    public bool IsUserAttribute { get; set; }
    public string HtmlInner { get; set; }
    public bool IsDataLink { get; set; }
    public int FieldID { get; set; }
  }
}
