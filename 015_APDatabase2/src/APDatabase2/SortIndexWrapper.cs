using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using ValnoRo.Database.Classes;
using ValnoRo.Database.Schema;

namespace APDatabase2
{
  /// <summary>
  /// One row of the sort list: either an index (main entry, Fields[0] is its main field and
  /// Fields[1..4] its sub-sorts by level) or one sub-sort of an index (Status Subsort, Parent set,
  /// Fields[0] is the sub-sort's field).
  /// </summary>
  public class SortIndexWrapper : INotifyPropertyChanged
  {
    private Int32 _level;

    /// <summary>
    /// A new, still empty index.
    /// </summary>
    public SortIndexWrapper()
    {
      Status = IndexStatus.New;
    }

    /// <summary>
    /// The system index of a field.
    /// </summary>
    public SortIndexWrapper(FieldInfo field)
    {
      Status = IndexStatus.System;
      Fields[0] = new IndexFieldInfo(field);
    }

    /// <summary>
    /// A sub-sort of parent at the given level.
    /// </summary>
    public SortIndexWrapper(FieldInfo field, SortIndexWrapper parent, Int32 level)
      : this(new IndexFieldInfo(field), parent, level)
    {
    }

    private SortIndexWrapper(IndexFieldInfo field, SortIndexWrapper parent, Int32 level)
    {
      Status = IndexStatus.Subsort;
      Parent = parent;
      _level = level;
      Fields[0] = field;
    }

    public IndexStatus Status { get; set; }
    public SortIndexWrapper Parent { get; }
    public IndexInfo Index { get; private set; }

    /// <summary>
    /// Position in the index: 0 for an index, 1 to 4 for its sub-sorts.
    /// </summary>
    public Int32 Level
    {
      get => _level;
      set
      {
        _level = value;
        OnPropertyChanged(nameof(Level));
      }
    }

    /// <summary>
    /// Index fields by position, 0 being the main field.
    /// </summary>
    public Dictionary<Int32, IndexFieldInfo> Fields { get; } = new Dictionary<Int32, IndexFieldInfo>();

    public TableInfo Table { get => Index != null ? Index.Table : GetMainField()?.Table; }

    public String DisplayString { get => GetMainField()?.DisplayName ?? String.Empty; }

    /// <summary>
    /// The entry of an existing index followed by one entry for each of its sub-sorts.
    /// </summary>
    public static IEnumerable<SortIndexWrapper> GetIndexWrappers(IndexInfo index)
    {
      var wrapper = new SortIndexWrapper { Status = IndexStatus.Unchanged, Index = index };
      var fields = new[]
      {
        index.Field1,
        index.FIELD_ID_2.HasValue ? index.Field2 : null,
        index.FIELD_ID_3.HasValue ? index.Field3 : null,
        index.FIELD_ID_4.HasValue ? index.Field4 : null,
        index.FIELD_ID_5.HasValue ? index.Field5 : null
      };
      foreach (var field in fields.Where(x => x != null))
      {
        wrapper.Fields[wrapper.Fields.Count] = new IndexFieldInfo(field);
      }
      var result = new List<SortIndexWrapper> { wrapper };
      result.AddRange(wrapper.GetSubSorts());
      return result;
    }

    /// <summary>
    /// An index has a main field, at most four sub-sorts, and no field twice.
    /// </summary>
    public Boolean IsValid()
    {
      var fields = GetFieldsInOrder().ToList();
      return GetMainField() != null && fields.Count <= 5 && fields.Select(x => x.FieldInfo.ID).Distinct().Count() == fields.Count;
    }

    public IEnumerable<SortIndexWrapper> GetSubSorts()
    {
      return Fields.Where(x => x.Key > 0).OrderBy(x => x.Key).Select(x => new SortIndexWrapper(x.Value, this, x.Key)).ToList();
    }

    public FieldInfo GetMainField()
    {
      return Fields.TryGetValue(0, out var field) ? field.FieldInfo : null;
    }

    public IEnumerable<IndexFieldInfo> GetFieldsInOrder()
    {
      return Fields.OrderBy(x => x.Key).Select(x => x.Value).ToList();
    }

    /// <summary>
    /// A working copy to edit in the dialog; the index itself changes only through BuildIndex.
    /// </summary>
    public SortIndexWrapper GetWorkingCopy()
    {
      var copy = new SortIndexWrapper { Status = Status, Index = Index };
      foreach (var field in Fields)
      {
        copy.Fields[field.Key] = field.Value;
      }
      return copy;
    }

    /// <summary>
    /// Takes the main field from the entry that is no sub-sort and each sub-sort's field at its
    /// level.
    /// </summary>
    public void BuildIndex(IEnumerable<SortIndexWrapper> indexes)
    {
      var main = indexes.First(x => x.Status != IndexStatus.Subsort).Fields[0];
      var subSorts = indexes.Where(x => x.Status == IndexStatus.Subsort).ToList();
      Fields.Clear();
      Fields[0] = main;
      foreach (var subSort in subSorts)
      {
        Fields[subSort.Level] = subSort.Fields[0];
      }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    private void OnPropertyChanged([CallerMemberName]string propertyName = "")
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
