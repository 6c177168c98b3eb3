/*
 * Presents rows of the MandantProject table, read through the default unit of work, as clients and
 * the projects of one selected client. Client rows (SUPERID set) and the projects whose MAINID
 * equals CurrentMandantId are loaded lazily into cached lists, filtered by deleted state. Changing
 * a filter or the current client drops the affected cache so the next access queries again.
 * Selecting a client or project copies that row's values into private fields. The Mandant* and
 * Project* setters write both the copy and the cached row, which reach the database only when a
 * committing method runs. The lookup methods query the table directly and return 0 when nothing
 * matches.
 */
namespace Gardatra.APUtil
{
  using ValnoRo;
  using ValnoRo.Database.Data;
  using DevExpress.Xpo;
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using DevExpress.Data.Filtering;
  using Gardatra.APUtil.Interfaces;

  public class MandatorManagerBridge : IMandatorManagerBridge
  {
    /// <summary>
    /// Null means not loaded; the Mandants and Projects properties fill these on first access and
    /// keep them until a filter change, a client change or Reset sets them back to null.
    /// </summary>
    private List<MandantProject> _mandants = null;
    private List<MandantProject> _projects = null;
    private MandatorViewFilter _mandatorFilter = MandatorViewFilter.FilterActive;
    private MandatorViewFilter _projectFilter = MandatorViewFilter.FilterActive;
    /// <summary>
    /// 0 means no selection; the ids are compared against the ID of rows in the cached lists, not
    /// checked against the database.
    /// </summary>
    private int _currentMandantId = 0;
    private int _currentProjectId = 0;

    /// <summary>
    /// Copies of the selected client row, refreshed by UpdateMandantProperties whenever
    /// CurrentMandantId changes.
    /// </summary>
    private bool _mandantIsDeleted = false;
    private string _mandantShortName = null;
    private int? _mandantAdressId = null;
    private string _mandantDisplayName = null;

    /// <summary>
    /// Copies of the selected project row, refreshed by UpdateProjectProperties whenever
    /// CurrentProjectId changes.
    /// </summary>
    private int? _projectMandantId = null;
    private bool _projectIsDeleted = false;
    private string _projectFileName = null;
    private string _projectFixCost = null;
    private string _projectWorkCostFactor = null;
    private string _projectPhoneCostFactor = null;
    private string _projectDirectPhone = null;
    private string _projectDisplayName = null;
    private string _projectShortName = null;

    /// <summary>
    /// Clears both caches and the selection and restores the Active filters, but leaves the field
    /// copies as they were, because the ids are set directly rather than through the property
    /// setters.
    /// </summary>
    public void Reset()
    {
      _mandants = null;
      _projects = null;
      _currentMandantId = 0;
      _currentProjectId = 0;
      _mandatorFilter = MandatorViewFilter.FilterActive;
      _projectFilter = MandatorViewFilter.FilterActive;
    }

    public MandatorViewFilter MandatorFilter
    {

      get { return _mandatorFilter; }
      set
      {
        // Only a real change drops the lists, so setting the same filter twice keeps the loaded
        // rows.
        if (_mandatorFilter != value)
        {
          _mandatorFilter = value;
          _mandants = null;
          _projects = null;
        }
      }
    }

    public int GetMandatorsCount()
    {
      return Mandants.Count;
    }

    /// <summary>
    /// Linear search over the filtered, cached client list, loading it if needed; a client hidden
    /// by the filter yields -1 just like an unknown id.
    /// </summary>
    public int GetMandatorIndex(int mandantId)
    {
      int index = -1;
      for (int i = 0, mandantsCount = GetMandatorsCount(); i < mandantsCount; ++i)
      {
        if (Mandants[i].ID == mandantId)
        {
          index = i;
          break;
        }
      }
      return index;
    }

    /// <summary>
    /// Matches an undeleted row whose SUPERID equals addressId; if several match, the first one the
    /// collection returns wins, and no match gives 0.
    /// </summary>
    public int GetMandatorIdByAdressId(int addressId)
    {
      int mandantId = 0;
      string criteria = "SUPERID = ? AND (IS_DELETED = 0)";
      MandantProject mandantProject = (new XPCollection<MandantProject>(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork, CriteriaOperator.Parse(criteria, addressId))).FirstOrDefault();
      if (mandantProject != null)
        mandantId = mandantProject.ID;
      return mandantId;
    }

    /// <summary>
    /// Looks the row up by key in the session, so it works regardless of the current filters; an
    /// unknown id reads as not deleted.
    /// </summary>
    public bool IsDeleted(int objectId)
    {
      bool isDeleted = false;
      MandantProject mandant = (MandantProject)(((DevExpress.Xpo.Session)GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork).GetObjectByKey(typeof(MandantProject), objectId));
      if (mandant != null)
        isDeleted = mandant.ObjectIsDeleted;
      return isDeleted;
    }

    /// <summary>
    /// CommitChanges saves every pending change in the shared unit of work, including edits made
    /// through the property setters. Any exception is swallowed and reported as false. The cached
    /// lists are not dropped, so a list loaded earlier keeps its old membership.
    /// </summary>
    public bool Undelete(int objectId)
    {
      bool success = false;
      try
      {
        MandantProject mandant = (MandantProject)(((DevExpress.Xpo.Session)GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork).GetObjectByKey(typeof(MandantProject), objectId));
        if (mandant != null)
        {
          mandant.ObjectIsDeleted = false;
          GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.CommitChanges();
          success = true;
        }
      }
      catch (Exception)
      { }
      return success;
    }

    /// <summary>
    /// Reads the MandantId of the row whose key is projectId; a missing row or a null MandantId
    /// both give 0.
    /// </summary>
    public int GetMandatorIdByProjectId(int projectId)
    {
      int mandantId = 0;
      MandantProject mandantProject = (MandantProject)(((DevExpress.Xpo.Session)GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork).GetObjectByKey(typeof(MandantProject), projectId));
      if (mandantProject != null)
        mandantId = mandantProject.MandantId.GetValueOrDefault();

      return mandantId;
    }

    /// <summary>
    /// Finds a row with no SUPERID whose Mandant column equals the name and returns that row's
    /// MandantId, not its own ID.
    /// </summary>
    public int GetMandantIdByProjectShortName(string projectShortName)
    {
      int mandantId = 0;
      string criteria = "SUPERID is NULL AND Mandant = ?";
      MandantProject mandantProject = (new XPCollection<MandantProject>(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork, CriteriaOperator.Parse(criteria, projectShortName))).FirstOrDefault();
      if (mandantProject != null)
        mandantId = mandantProject.MandantId.GetValueOrDefault();
      return mandantId;
    }

    /// <summary>
    /// Only the first matching row is examined. For example, with FilterActive the query adds
    /// IS_DELETED = 0, and if that first row has a SUPERID the result is 0 even when another
    /// matching row has none.
    /// </summary>
    public int GetProjectIdByPhoneNumber(string phoneNumber, MandatorViewFilter filter)
    {
      int projectId = 0;
      string criteria = "DirectPhone = ? ";
      // The deleted-state condition is picked by the filter
      // argument, which is applied again below to the row found.
      if (filter == MandatorViewFilter.FilterActive)
        criteria += "AND (IS_DELETED = 0)";
      else if (filter == MandatorViewFilter.FilterDeleted)
        criteria += "AND (IS_DELETED <> 0)";
      MandantProject mandantProject = (new XPCollection<MandantProject>(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork, CriteriaOperator.Parse(criteria, phoneNumber)).ToList()).FirstOrDefault();
      if (mandantProject != null)
      {
        // GetValueOrDefault makes a SUPERID of 0 count the same as null, so only such rows can be
        // returned.
        if (mandantProject.SUPERID.GetValueOrDefault() == 0)
        {
          switch (filter)
          {
            case MandatorViewFilter.FilterAll:
              projectId = mandantProject.ID;
              break;

            case MandatorViewFilter.FilterActive:
              if (!mandantProject.ObjectIsDeleted)
                projectId = mandantProject.ID;
              break;

            case MandatorViewFilter.FilterDeleted:
              if (mandantProject.ObjectIsDeleted)
                projectId = mandantProject.ID;
              break;
          }
        }
      }

      return projectId;
    }

    /// <summary>
    /// Same lookup pattern as the project version, but keyed on MAINID being null and returning the
    /// row's own ID.
    /// </summary>
    public int GetMandatorIdByShortName(string shortName)
    {
      int mandantId = 0;
      string criteria = "MAINID is NULL AND Mandant = ?";
      MandantProject mandantProject = (new XPCollection<MandantProject>(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork, CriteriaOperator.Parse(criteria, shortName))).FirstOrDefault();
      if (mandantProject != null)
        mandantId = mandantProject.ID;
      return mandantId;
    }

    public int GetProjectIdByShortName(string shortName)
    {
      int projectId = 0;
      string criteria = "SUPERID is NULL AND Mandant = ?";
      MandantProject mandantProject = (new XPCollection<MandantProject>(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork, CriteriaOperator.Parse(criteria, shortName))).FirstOrDefault();
      if (mandantProject != null)
        projectId = mandantProject.ID;
      return projectId;
    }

    /// <summary>
    /// An index outside the filtered list gives 0 instead of throwing; with three clients, index 3
    /// returns 0.
    /// </summary>
    public int GetMandatorId(int mandantIndex)
    {
      if (mandantIndex < 0 || mandantIndex >= GetMandatorsCount())
        return 0;
      return Mandants[mandantIndex].ID;
    }

    /// <summary>
    /// The new row is committed together with any other pending changes so that ID holds the stored
    /// key when read. It is appended to the cached list only if that list is already loaded,
    /// without checking the current filter.
    /// </summary>
    public int AddMandant(int addressId, string shortName)
    {
      MandantProject newMandant = new MandantProject(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork);
      newMandant.AddressId = addressId;
      newMandant.MandantId = null;
      newMandant.ObjectIsDeleted = false;
      newMandant.ShortName = shortName;
      GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.CommitChanges();
      if (_mandants != null)
        _mandants.Add(newMandant);
      return newMandant.ID;
    }

    /// <summary>
    /// Like AddMandant, the commit covers every pending change, and the new row is appended to the
    /// loaded project list only if one exists.
    /// </summary>
    public int AddProject(int mandantId, string shortName)
    {
      MandantProject newProject = new MandantProject(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork);
      newProject.ShortName = shortName;
      newProject.AddressId = null;
      newProject.MandantId = mandantId;
      newProject.ObjectIsDeleted = false;
      GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.CommitChanges();
      if (_projects != null)
        _projects.Add(newProject);
      return newProject.ID;
    }

    /// <summary>
    /// Commits all pending setter edits; any exception is turned into false.
    /// </summary>
    public bool SaveChanges()
    {
      bool success = false;
      try
      {
        GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork.CommitChanges();
        success = true;
      }
      catch (System.Exception)
      {
      }
      return success;
    }

    public int CurrentMandantId
    {
      get { return _currentMandantId; }
      set
      {
        // The field copies are reloaded before the project list is dropped; a client that is not in
        // the current Mandants list (0 or filtered out) clears them.
        if (_currentMandantId != value)
        {
          _currentMandantId = value;
          UpdateMandantProperties();
          // The project field copies and CurrentProjectId are left untouched; the next Projects
          // access queries MAINID with the new client id.
          _projects = null;
        }
      }
    }

    public int MandantId
    {
      get;
    }

    /// <summary>
    /// Each Mandant* setter updates its copy and then the matching row in the cached Mandants list;
    /// the change stays pending until a commit.
    /// </summary>
    public bool MandantIsDeleted
    {
      get { return _mandantIsDeleted; }
      set
      {
        _mandantIsDeleted = value;
        var mandant = GetCurrentMandant();
        mandant.ObjectIsDeleted = value;
      }
    }

    public string MandantShortName
    {
      get { return _mandantShortName; }
      set
      {
        _mandantShortName = value;
        var mandant = GetCurrentMandant();
        mandant.ShortName = value;
      }
    }

    /// <summary>
    /// Through SetIntValue an id of 0 is stored as null, and the getter turns null back into 0, so
    /// 0 means no id.
    /// </summary>
    public int MandantAdressId
    {
      get { return GetIntValue(_mandantAdressId); }
      set
      {
        _mandantAdressId = SetIntValue(value);
        var mandant = GetCurrentMandant();
        mandant.SUPERID = _mandantAdressId;
      }
    }

    public string MandantDisplayName
    {
      get { return _mandantDisplayName; }
      set
      {
        _mandantDisplayName = value;
        var mandant = GetCurrentMandant();
        mandant.MandantName = value;
      }
    }

    //
    // Projekt
    //
    public MandatorViewFilter ProjectFilter
    {
      get { return _projectFilter; }
      set
      {
        if (_projectFilter != value)
        {
          _projectFilter = value;
          _projects = null;
        }
      }
    }

    public int GetProjectsCount()
    {
      return Projects.Count;
    }

    /// <summary>
    /// Same search as GetMandatorIndex, over the projects of the current client after ProjectFilter
    /// is applied.
    /// </summary>
    public int GetProjectIndex(int projectId)
    {
      int index = -1;
      for (int i = 0, projectsCount = GetProjectsCount(); i < projectsCount; ++i)
      {
        if (Projects[i].ID == projectId)
        {
          index = i;
          break;
        }
      }
      return index;
    }

    /// <summary>
    /// Out-of-range indexes return 0, matching GetMandatorId.
    /// </summary>
    public int GetProjectId(int projectIndex)
    {
      if (projectIndex < 0 || projectIndex >= GetProjectsCount())
        return 0;
      return Projects[projectIndex].ID;
    }

    public int CurrentProjectId
    {
      get { return _currentProjectId; }
      set
      {
        // A project that is not in the current Projects list (0 or filtered out) clears the field copies.
        if (_currentProjectId != value)
        {
          _currentProjectId = value;
          UpdateProjectProperties();
        }
      }
    }

    public int ProjectId
    {
      get;
    }

    /// <summary>
    /// Each Project* setter updates its copy and the selected row in the cached Projects list; 0 is
    /// written as a null MandantId.
    /// </summary>
    public int ProjectMandantId
    {
      get { return GetIntValue(_projectMandantId); }
      set
      {
        _projectMandantId = SetIntValue(value);
        var project = GetCurrentProject();
        project.MandantId = _projectMandantId;
      }
    }

    public bool ProjectIsDeleted
    {
      get { return _projectIsDeleted; }
      set
      {
        _projectIsDeleted = value;
        var project = GetCurrentProject();
        project.ObjectIsDeleted = value;
      }
    }

    public string ProjectFileName
    {
      get { return _projectFileName; }
      set
      {
        _projectFileName = value;
        var project = GetCurrentProject();
        project.FileName = value;
      }
    }

    public string ProjectFixCost
    {
      get { return _projectFixCost; }
      set
      {
        _projectFixCost = value;
        var project = GetCurrentProject();
        project.ProjectFixCosts = value;
      }
    }

    public string ProjectWorkCostFactor
    {
      get { return _projectWorkCostFactor; }
      set
      {
        _projectWorkCostFactor = value;
        var project = GetCurrentProject();
        project.ProjectWorkCostFactor = value;
      }
    }

    public string ProjectPhoneCostFactor
    {
      get { return _projectPhoneCostFactor; }
      set
      {
        _projectPhoneCostFactor = value;
        var project = GetCurrentProject();
        project.ProjectPhoneCostFactor = value;
      }
    }

    public string ProjectDirectPhone
    {
      get { return _projectDirectPhone; }
      set
      {
        _projectDirectPhone = value;
        var project = GetCurrentProject();
        project.DirectPhone = value;
      }
    }

    public string ProjectDisplayName
    {
      get { return _projectDisplayName; }
      set
      {
        _projectDisplayName = value;
        var project = GetCurrentProject();
        project.MandantName = value;
      }
    }

    public string ProjectShortName
    {
      get { return _projectShortName; }
      set
      {
        _projectShortName = value;
        var project = GetCurrentProject();
        project.ShortName = value;
      }
    }

    /// <summary>
    /// Null and 0 are treated as one value: null reads as 0.
    /// </summary>
    private int GetIntValue(int? intValue)
    {
      return intValue.HasValue ? intValue.Value : 0;
    }

    /// <summary>
    /// The reverse mapping: 0 becomes null, any other value is kept.
    /// </summary>
    private int? SetIntValue(int intValue)
    {
      return (intValue == 0) ? (int?)null : intValue;
    }

    /// <summary>
    /// The query text is built from the filter; for example FilterActive gives SUPERID is not NULL
    /// AND (IS_DELETED = 0), while FilterAll adds no deleted-state condition. ToList keeps a fixed
    /// snapshot until the cache is dropped.
    /// </summary>
    private List<MandantProject> Mandants
    {
      get
      {
        if (_mandants == null)
        {
          string criteria = "SUPERID is not NULL ";
          if (MandatorFilter == MandatorViewFilter.FilterActive)
            criteria += "AND (IS_DELETED = 0)";
          else if (MandatorFilter == MandatorViewFilter.FilterDeleted)
            criteria += "AND (IS_DELETED <> 0)";
          _mandants = new XPCollection<MandantProject>(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork, CriteriaOperator.Parse(criteria)).ToList();
        }   
        return _mandants;
      }
    }

    /// <summary>
    /// Loads the rows whose MAINID equals CurrentMandantId, with the same deleted-state conditions
    /// as the client list but driven by ProjectFilter; with no client selected the query runs with
    /// MAINID = 0.
    /// </summary>
    private List<MandantProject> Projects
    {
      get
      {
        if (_projects == null)
        {
          string criteria = "MAINID = ? ";
          if (ProjectFilter == MandatorViewFilter.FilterActive)
            criteria += "AND (IS_DELETED = 0)";
          else if (ProjectFilter == MandatorViewFilter.FilterDeleted)
            criteria += "AND (IS_DELETED <> 0)";

          _projects = new XPCollection<MandantProject>(GardatraMain.UnitOfWorkProvider.DefaultUnitOfWork, CriteriaOperator.Parse(criteria, CurrentMandantId)).ToList();
        }
        return _projects;
      }
    }

    /// <summary>
    /// Resolves the selection through the filtered list, so a client that exists but is filtered
    /// out gives null.
    /// </summary>
    private MandantProject GetCurrentMandant()
    {
      int mandantIndex = GetMandatorIndex(CurrentMandantId);
      if (mandantIndex < 0 || mandantIndex >= Mandants.Count)
        return null;

      return Mandants[mandantIndex];
    }

    /// <summary>
    /// Resolves CurrentProjectId through the filtered project list of the current client, giving
    /// null when it is not there.
    /// </summary>
    private MandantProject GetCurrentProject()
    {
      int projectIndex = GetProjectIndex(CurrentProjectId);
      if (projectIndex < 0 || projectIndex >= Projects.Count)
        return null;

      return Projects[projectIndex];
    }

    /// <summary>
    /// With no current client in the Mandants list (id 0 or filtered out) the copies are
    /// cleared.
    /// </summary>
    private void UpdateMandantProperties()
    {
      var mandant = GetCurrentMandant();
      _mandantAdressId = mandant?.AddressId;
      _mandantDisplayName = mandant?.MandantName;
      _mandantShortName = mandant?.ShortName;
      // Without a row, the deleted flag falls back to false, as do the other copies to null.
      _mandantIsDeleted = mandant?.ObjectIsDeleted ?? false;
    }

    /// <summary>
    /// Reads through Projects, so the first call after a client change loads that client's
    /// projects; with no match every copy is cleared and the deleted flag is false.
    /// </summary>
    private void UpdateProjectProperties()
    {
      var project = GetCurrentProject();
      _projectMandantId = project?.MandantId;
      _projectDirectPhone = project?.DirectPhone;
      _projectDisplayName = project?.MandantName;
      _projectShortName = project?.ShortName;
      _projectFileName = project?.FileName;
      _projectFixCost = project?.ProjectFixCosts;
      _projectWorkCostFactor = project?.ProjectWorkCostFactor;
      _projectPhoneCostFactor = project?.ProjectPhoneCostFactor;
      _projectIsDeleted = project?.ObjectIsDeleted ?? false;
    }
  }
}
