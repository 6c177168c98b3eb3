/*
 * Keeps per-table lists of sort index wrappers as a pending edit set, loaded from the database
 * schema the first time GetIndexes runs for a table. DeleteIndex, NewIndex and ModifiedIndex only
 * change statuses and list entries; SaveSettings later sends deletions, modifications and
 * creations to the schema service and clears the cache. SelectedIndex may point at a sub-sort
 * entry, and SelectedMainIndex resolves it to the parent that SingleSortViewModel edits.
 * SelectedTable must be set before GetIndexes or DeleteIndex is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonConstants = ValnoRo.Constants;
using ValnoRo.Database.Schema;
using ValnoRo.Database.Interfaces;
using ValnoRo.Database.BusinessObjects.Schema;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using ValnoRo;

namespace APDatabase2.ViewModels
{
  public class SortViewModel : INotifyPropertyChanged
  {
    private Boolean _showSysSorts;
    private TableInfo _selectedTable;
    private SortIndexWrapper _selectedIndex;
    /// <summary>
    /// Maps table ID to its wrappers, sub-sort entries included; deleted entries stay here with
    /// Delete status until SaveSettings.
    /// </summary>
    Dictionary<Int32, List<SortIndexWrapper>> _indexes = new Dictionary<Int32, List<SortIndexWrapper>>();
    IDatabaseSchema _dbShema = GardatraMain.Container.ResolveType<IDatabaseSchema>();

    public TableInfo SelectedTable
    {
      get => _selectedTable;
      set
      {
        _selectedTable = value;
        OnPropertyChanged(nameof(SelectedTable));
      }
    }
    /// <summary>
    /// System indexes cannot be edited.
    /// </summary>
    public Boolean CanModify { get => SelectedMainIndex != null && SelectedMainIndex.Status != IndexStatus.System;  }

    public SortIndexWrapper SelectedIndex
    {
      get => _selectedIndex;
      set
      {
        _selectedIndex = value;
        OnPropertyChanged(nameof(SelectedIndex));
        OnPropertyChanged(nameof(SelectedMainIndex));
        OnPropertyChanged(nameof(CanModify));
      }
    }

    public SortIndexWrapper SelectedMainIndex
    {
      get
      {
        if (_selectedIndex != null)
        {
          if (_selectedIndex.Status == IndexStatus.Subsort)
          {
            return _selectedIndex.Parent;
          }
          return _selectedIndex;
        }
        return null;
      }
    }
    public Boolean ShowSysSorts
    {
      get => _showSysSorts;
      set
      {
        _showSysSorts = value;
        OnPropertyChanged(nameof(ShowSysSorts));
      }
    }

    private void RemoveAllSubSorts(SortIndexWrapper index)
    {
      // Sub-sort entries are matched to their main index by reference through Parent.
      _indexes[index.Table.ID].RemoveAll(x => x.Status == IndexStatus.Subsort && x.Parent == index);
    }
    public IEnumerable<SortIndexWrapper> GetIndexes()
    {
      // The first call for a table fills the cache and then calls itself once, so the second pass
      // takes this branch.
      if (_indexes.ContainsKey(SelectedTable.ID))
      {
        if (!ShowSysSorts)
        {
          // Entries marked for deletion are hidden but kept for SaveSettings.
          return _indexes[SelectedTable.ID].Where(x => x.Status != IndexStatus.Delete).ToList();
        }
        else
        {
          var indexes = SelectedTable.Indexes;
          var result = new List<SortIndexWrapper>();
          result.AddRange(_indexes[SelectedTable.ID].Where(x => x.Status != IndexStatus.Delete));
          // Fields that are not the first field of any index but have a system index are shown as
          // System wrappers; these are rebuilt on every call and never cached.
          foreach (var field in SelectedTable.AllFieldsCollection.Where(x => !indexes.Any(y => y.FIELD_ID_1 == x.ID)))
          {
            if (_dbShema.ExistsSystemIndex(field.Table.ID, field.ID))
            {
              result.Add(new SortIndexWrapper(field));
            }
          }
          return result;
        }
      }
      else
      {
        _indexes.Add(SelectedTable.ID, new List<SortIndexWrapper>());
        foreach (var index in SelectedTable.Indexes)
        {
          _indexes[SelectedTable.ID].AddRange(SortIndexWrapper.GetIndexWrappers(index));
        }
        return GetIndexes();
      }
    }

    public Boolean DeleteIndex(SortIndexWrapper index)
    {//Return false if not possible
      // A sub-sort deletes its whole parent index; a New index is simply dropped; Unchanged and
      // Modify become Delete so SaveSettings destroys them; any other status returns false.
      switch (index.Status)
      {
        case IndexStatus.Subsort:
        {
            DeleteIndex(index.Parent);
            break;
        }
        case IndexStatus.New:
        {
            _indexes[SelectedTable.ID].Remove(index);
            RemoveAllSubSorts(index);
            break;
        }
        case IndexStatus.Unchanged:
        case IndexStatus.Modify:
        {
            index.Status = IndexStatus.Delete;
            RemoveAllSubSorts(index);
            break;
        }
        default:
        {
          return false;
        }
        
      }
      return true;       
    }

    public Boolean NewIndex(SortIndexWrapper index)
    {
      if (index.Status == IndexStatus.New && index.IsValid())
      {
        // The table's list must already exist, or the indexer throws KeyNotFoundException; the
        // main index and its sub-sorts are stored together.
        _indexes[index.Table.ID].Add(index);
        _indexes[index.Table.ID].AddRange(index.GetSubSorts());
        return true;
      }
      return false;
    }

    public void ModifiedIndex()
    {
      // A New index keeps its status so it is still created; the old sub-sort entries are swapped
      // for the current ones.
      if (SelectedMainIndex.Status == IndexStatus.Unchanged)
      {
        SelectedMainIndex.Status = IndexStatus.Modify;
      }
      RemoveAllSubSorts(SelectedMainIndex);
      _indexes[SelectedMainIndex.Table.ID].AddRange(SelectedMainIndex.GetSubSorts());
    }

    public void SetSelctedTable(String logicalTableName)
    {
      SelectedTable = _dbShema.GetTableByLogicalName(logicalTableName);
    }

    /// <summary>
    /// Per table, deletions run first, then modifications, then creations; because of the
    /// short-circuiting &amp;&amp; operator, once a call returns false the remaining schema calls
    /// are skipped.
    /// </summary>
    public Boolean SaveSettings()
    {
      Boolean result = true;
      foreach (var set in _indexes.Values)
      {
        foreach (var toDestroy in set.Where(x => x.Status == IndexStatus.Delete))
        {
          result = result && _dbShema.DestroyIndex(toDestroy.Table.ID, toDestroy.Index.ID);
        }
        foreach (var toModify in set.Where(x => x.Status == IndexStatus.Modify))
        {
          // If the first field is unchanged the index is modified in place; otherwise it is
          // destroyed and created anew.
          if (toModify.Index.FIELD_ID_1 == toModify.GetMainField().ID)
          {
            result = result && _dbShema.ModifyIndex(toModify.Index.ID, toModify.GetFieldsInOrder(), false, true);
          }
          else
          {
            result = result && _dbShema.DestroyIndex(toModify.Table.ID, toModify.Index.ID);
            result = result && _dbShema.CreateIndex(toModify.GetFieldsInOrder(), false, true);
          }
        }
        foreach (var toAdd in set.Where(x => x.Status == IndexStatus.New))
        {
          result = result && _dbShema.CreateIndex(toAdd.GetFieldsInOrder(), false, true);
        }
      }
      // Clearing the cache makes the next GetIndexes reload from the schema, whatever the result.
      _indexes = new Dictionary<Int32, List<SortIndexWrapper>>();
      return result;
    }

    public event PropertyChangedEventHandler PropertyChanged;
    private void OnPropertyChanged([CallerMemberName]string propertyName = "")
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
