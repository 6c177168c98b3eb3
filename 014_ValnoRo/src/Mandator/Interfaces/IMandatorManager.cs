/*
 * Manager contract for mandants and their projects. It keeps a current mandant and a current
 * project, each with editable properties, and converts between ids and list indexes. It looks
 * mandants up by address, project, short name or phone number, and adds, checks and undeletes
 * entries. Edits are persisted with SaveChanges. Separate MandatorViewFilter values for mandants
 * and projects choose among all, active and deleted entries.
 */
using System.Collections.Generic;
using ValnoRo.Database.Data;
using ValnoRo.UnitOfWorkManagement;

namespace ValnoRo.Mandator.Interfaces
{
    public interface IMandatorManager
    {
        void Reset();

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:MandatorManager"/> is active.
        /// </summary>
        /// <value><c>true</c> if active; otherwise, <c>false</c>.</value>
        bool Active { get; set; }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        /// <returns><c>true</c> if initialized correctly; otherwise <c>false</c>.</returns>
        bool Init();

        MandatorViewFilter MandatorFilter { get; set; }
        int GetMandatorsCount();
        int GetStandardProjectId();
        bool SetStandardProjectId(int projectId);
        /// <summary>
        /// This and the next method map between a mandant id and its index, in opposite directions.
        /// </summary>
        int GetMandatorIndex(int mandantId);
        int GetMandatorId(int mandantIndex);
        bool IsDeleted(int objectId);
        bool Undelete(int objectId);
        int GetMandantIdByProjectShortName(string projectShortName);
        /// <summary>
        /// Returns the whole MandantProject, while GetMandatorIdByAdressId returns only the id.
        /// </summary>
        MandantProject GetMandantByAdressId(int adressId);
        int GetMandatorIdByAdressId(int addressId);
        int GetMandatorIdByProjectId(int projectId);
        int GetMandatorIdByShortName(string shortName);
        /// <summary>
        /// Takes its own filter argument instead of relying on ProjectFilter.
        /// </summary>
        int GetProjectIdByPhoneNumber(string phoneNumber, MandatorViewFilter filter);
        bool SaveChanges();
        int AddMandant(int addressId, string shortName, string displayName);
        int CurrentMandantId { get; set; }
        bool MandantIsDeleted { get; set; }
        string MandantShortName { get; set; }
        int MandantAdressId { get; set; }
        string MandantDisplayName { get; set; }
        /// <summary>
        /// A second MandatorViewFilter for projects, set independently of MandatorFilter.
        /// </summary>
        MandatorViewFilter ProjectFilter { get; set; }
        int GetProjectsCount();
        // CompanyProfiler - Funktion wird wärend dem Lesen von Dynamischen Felder angesprochen
        // -> somit auch nicht mit CurrentMandantId
        int GetProjectsCount(int mandantId);

        /// <summary>
        /// This and the next method map between a project id and its index, in opposite directions.
        /// </summary>
        int GetProjectIndex(int projectId);
        int GetProjectId(int projectIndex);
        /// <summary>
        /// Project short names are looked up within one mandant, so this and the next method both
        /// need a mandantId.
        /// </summary>
        MandantProject GetProjectByShortName(int mandantId, string projectShort);
        int GetProjectIdByShortName(int mandantId, string shortName);
        int AddProject(int mandantId, string shortName);
        int CurrentProjectId { get; set; }
        int ProjectMandantId { get; set; }
        bool ProjectIsDeleted { get; set; }
        string ProjectFileName { get; set; }
        string ProjectFixCost { get; set; }
        string ProjectWorkCostFactor { get; set; }
        string ProjectPhoneCostFactor { get; set; }
        string ProjectDirectPhone { get; set; }
        string ProjectDisplayName { get; set; }
        string ProjectShortName { get; set; }
        List<MandantProject> Mandants { get; }
        List<MandantProject> Projects { get; }
        /// <summary>
        /// Mandant short names are checked without a mandant id; project short names in the next
        /// method are checked within a given mandant.
        /// </summary>
        MandatorCheck CheckMandatorShortName(string shortName);
        MandatorCheck CheckProjectShortName(int mandantId, string shortName);
        MandantProject GetCurrentMandant();
        MandantProject GetCurrentProject();
        /// <summary>
        /// These undelete by short name and return an int, unlike Undelete(objectId), which returns
        /// bool.
        /// </summary>
        int UndeleteProject(string projectShortName, int mandantId);
        int UndeleteMandator(string mandatorShortName);
        string BuildShortName(string name);
    }

    /// <summary>
    /// FilterAll is 0 and therefore the default value of this enum.
    /// </summary>
    public enum MandatorViewFilter
    {
        FilterAll = 0,
        FilterActive = 1,
        FilterDeleted = 2
    }

    /// <summary>
    /// Result of a short-name check; Unused is 0 and therefore the default.
    /// </summary>
    public enum MandatorCheck
    {
        Unused = 0,
        Used = 1,
        Deleted = 2
    }
}
