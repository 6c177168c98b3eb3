/*
 * Edits one sort index, a main field plus ordered sub-sorts, against the table selected in the
 * owning SortViewModel. The constructor works out which fields may serve as main field and fills
 * AvailableFields, minus the fields already in the main sort, and SubSorts. AddMain, AddSubSort,
 * RemoveSubSort and the moves shift fields between those two lists and keep sub-sort levels
 * numbered 1 to n. SaveToSortViewModel must be called to hand the result back, either as a new
 * index or as a change to the selected main index. The Can* properties are recomputed and
 * announced after each change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CommonConstants = ValnoRo.Constants;
using ValnoRo.Database.Schema;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.BusinessObjects.Schema;
using System.Runtime.CompilerServices;
using ValnoRo;
using ValnoRo.Database.Classes;

namespace APDatabase2.ViewModels
{
  public class SingleSortViewModel : INotifyPropertyChanged
  {
    public SingleSortViewModel(SortViewModel sortViewModel, Boolean isNew)
    {
      this._sortViewModel = sortViewModel;
      this.IsNew = isNew;
      // System, virtual, clob and blob (image) fields can never be picked as main field or
      // sub-sort.
      var fieldinfos = Table.AllFieldsCollection.Where(x => !x.Membership.HasFlag(FieldMemberShip.System) &&
                                                            !x.Membership.HasFlag(FieldMemberShip.VirtualField) &&
                                                            !x.MembershipExt.HasFlag(FieldMemberShipExt.SRClobDataField) &&
                                                            !x.MembershipExt.HasFlag(FieldMemberShipExt.SDClobField) &&
                                                            (x.Type != FieldType.Image));

      _availableAsMain = new List<FieldInfo>();
      // A field can be a main field unless a live index (not a sub-sort, deleted or system entry)
      // already uses it as its main field; for example, if an Unchanged index has main field 7,
      // field 7 is left out.
      _availableAsMain.AddRange(fieldinfos.Where(x => !_sortViewModel.GetIndexes().Any(y => y.Status != IndexStatus.Subsort &&
                                                                                      y.Status != IndexStatus.Delete &&
                                                                                      y.Status != IndexStatus.System &&
                                                                                      y.GetMainField().ID == x.ID)));
      if (isNew)
      {
        _mainSort = new SortIndexWrapper();
      }
      else
      {
        // When editing, the index's own main field was left out by the filter above as taken, so
        // it is added back and can stay the main field.
        _mainSort = sortViewModel.SelectedMainIndex.GetWorkingCopy();
        _availableAsMain.Add(sortViewModel.SelectedMainIndex.GetMainField());
      }
      
      //fill available sorts and subSorts
      AddRange(AvailableFields, fieldinfos);
      // Fields already in the main sort are taken out of AvailableFields so they cannot be picked
      // twice.
      foreach (var indexField in _mainSort.Fields.Values)
      {
        RemoveFieldFromAvailable(indexField.FieldInfo);
      }
      AddRange(SubSorts, _mainSort.GetSubSorts());
    }

    private SortViewModel _sortViewModel;
    private SortIndexWrapper _mainSort;
    FieldInfo _selectedField;
    SortIndexWrapper _selectedSubSort;
    List<FieldInfo> _availableAsMain;

    public Boolean IsNew { get; }
    public TableInfo Table { get => _sortViewModel.SelectedTable; }
    public String MainSortDisplay
    {
      get => _mainSort.DisplayString;
    }

    public Boolean CanAddSort
    {
      // Adding is allowed only while fewer than four sub-sorts exist and a main field is set.
      get => SelectedField != null && SubSorts != null && SubSorts.Count() < 4 && CanSave;

    }
    public Boolean CanAddMainSort
    {
      get => SelectedField != null && _availableAsMain.Any(x => x.ID == SelectedField.ID);
    }

    public Boolean CanRemoveSort { get => SelectedSubSort != null && CanSave; }
    public Boolean CanMoveUp { get => SelectedSubSort != null && SelectedSubSort.Level > 1 && CanSave; }
    public Boolean CanMoveDown
    {
      // Moving down needs a sub-sort with a higher level, so the selection must sit below the
      // current maximum level.
      get => SelectedSubSort != null && SubSorts.Any() && SelectedSubSort.Level < SubSorts.Max(x => x.Level) && CanSave;
    }
    public Boolean CanSave { get => _mainSort.GetMainField() != null; }

    public FieldInfo SelectedField
    {
      get => _selectedField;
      // Dependent flags are raised so bound commands refresh when the selection changes.
      set
      {
        _selectedField = value;
        OnPropertyChanged(nameof(SelectedField));
        OnPropertyChanged(nameof(CanAddSort));
        OnPropertyChanged(nameof(CanAddMainSort));
      }
    }

    public SortIndexWrapper SelectedSubSort
    {
      get => _selectedSubSort;
      set
      {
        _selectedSubSort = value;
        OnPropertyChanged(nameof(SelectedSubSort));
        OnPropertyChanged(nameof(CanRemoveSort));
        OnPropertyChanged(nameof(CanMoveUp));
        OnPropertyChanged(nameof(CanMoveDown));
      }
    }

    //binding lists
    public BindingList<FieldInfo> AvailableFields { get; } = new BindingList<FieldInfo>();
    public BindingList<SortIndexWrapper> SubSorts { get; } = new BindingList<SortIndexWrapper>();
    
    /// <summary>
    /// Raised after every list change; CanSave is not among these, so AddMain raises it itself.
    /// </summary>
    private void DoCheckUp()
    {
      OnPropertyChanged(nameof(CanAddMainSort));
      OnPropertyChanged(nameof(CanAddSort));
      OnPropertyChanged(nameof(CanRemoveSort));
      OnPropertyChanged(nameof(CanMoveDown));
      OnPropertyChanged(nameof(CanMoveUp));
    }
    /// <summary>
    /// The target's BuildIndex receives the current sub-sorts plus the main sort; when editing, the
    /// target is the selected main index in SortViewModel, not _mainSort.
    /// </summary>
    private void BuildIndex(SortIndexWrapper index)
    {
      var indexes = new List<SortIndexWrapper>();
      indexes.AddRange(SubSorts);
      indexes.Add(_mainSort);
      index.BuildIndex(indexes);
    }
    private void RemoveFieldFromAvailable(FieldInfo fieldInfo)
    {
      if (fieldInfo != null)
      {
        // First throws InvalidOperationException when no field with that ID is in AvailableFields.
        AvailableFields.Remove(AvailableFields.First(x => x.ID == fieldInfo.ID));
      }
    }
    private void AddRange<T>(BindingList<T> source, IEnumerable<T> toAdd)
    {
      foreach (var set in toAdd)
      {
        source.Add(set);
      }
    }

    //return to sortviewmodel

    public void SaveToSortViewModel()
    {
      if (IsNew)
      {
        BuildIndex(_mainSort);
        // NewIndex accepts the index only when its status is New and IsValid passes.
        _sortViewModel.NewIndex(_mainSort);
      }
      else
      {
        BuildIndex(_sortViewModel.SelectedMainIndex);
        _sortViewModel.ModifiedIndex();
      }
    }
    public SortIndexWrapper AddSubSort(FieldInfo toAdd)
    {
      SortIndexWrapper result;
      if (SubSorts.Any())
      {
        // The new sub-sort goes after the last one; with levels 1 and 2 present it gets level 3.
        result = new SortIndexWrapper(toAdd, _mainSort, SubSorts.Max(x => x.Level) + 1);
      }
      else
      {
        result = new SortIndexWrapper(toAdd, _mainSort, 1);
      }
      SubSorts.Add(result);
      RemoveFieldFromAvailable(toAdd);
      DoCheckUp();
      return result;
    }
    public void RemoveSubSort(SortIndexWrapper toRemove)
    {
      // Later sub-sorts move up one level to close the gap; removing level 2 from levels 1 to 4
      // turns 3 and 4 into 2 and 3.
      foreach (var sort in SubSorts.Where(x => x.Level > toRemove.Level))
      {
        SubSorts.First(x => x.GetMainField().ID == sort.GetMainField().ID).Level--;
      }
      // The removed sub-sort's field can be picked again.
      AvailableFields.Add(toRemove.GetMainField());
      SubSorts.Remove(toRemove);
      DoCheckUp();
    }
    public void MoveDown()
    {
      if (CanMoveDown)
      {
        // Swaps with the next level: if the selection is at level 2, the sub-sort at 3 drops to 2
        // and the selection becomes 3.
        SubSorts.First(x => x.Level == (_selectedSubSort.Level + 1)).Level--;
        _selectedSubSort.Level += 1;
        DoCheckUp();
      }
    }
    public void MoveUp()
    {
      if (CanMoveUp)
      {
        // Mirror of MoveDown: the sub-sort one level above takes the selection's level.
        SubSorts.First(x => x.Level == (_selectedSubSort.Level - 1)).Level++;
        _selectedSubSort.Level -= 1;
        DoCheckUp();
      }
    }


    public void AddMain(FieldInfo toAdd)
    {
      // The replaced main field goes back into AvailableFields so it stays selectable.
      if (_mainSort.GetMainField() != null)
      {
        AvailableFields.Add(_mainSort.GetMainField());
      }
      // Key 0 of Fields holds the main field, so this assignment replaces any earlier one.
      _mainSort.Fields[0] = new IndexFieldInfo(toAdd);
      RemoveFieldFromAvailable(toAdd);
      DoCheckUp();
      // CanSave and MainSortDisplay depend on the main field and are not covered by DoCheckUp.
      OnPropertyChanged(nameof(CanSave));
      OnPropertyChanged(nameof(MainSortDisplay));
    }
    public Boolean IsAlreadyMain()
    {
      if (SelectedField != null)
      {
        // True when the selected field is not in the list of possible main fields; with no
        // selection it returns false.
        return !_availableAsMain.Contains(SelectedField);
      }
      return false;
    }
    public SortIndexWrapper GetSubSortByLevel(Int32 level)
    {
      return SubSorts.FirstOrDefault(x => x.Level == level);
    }
    public FieldInfo GetAvailableByIndexWrapper(SortIndexWrapper index)
    {
      // Matches by field ID and returns null when that field is not available.
      return AvailableFields.FirstOrDefault(x => x.ID == index.GetMainField().ID);
    }
    public event PropertyChangedEventHandler PropertyChanged;
    private void OnPropertyChanged([CallerMemberName]string propertyName ="")
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
