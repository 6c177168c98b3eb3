/*
 * Declares the COM contract for managing mandators and their projects. Each side has a view
 * filter, a count, conversions from index to id and back, lookups by short name and other keys, an
 * Add method, a current-id property and a set of properties describing one record. SaveChanges and
 * Reset sit alongside these. MandatorViewFilter, declared at the end, supplies the filter values.
 */
using System.Runtime.InteropServices;

namespace Gardatra.APUtil.Interfaces
{
    [ComVisible(true)]
	[Guid("205405EC-1371-4565-89CD-CDFF99CFF7D6")]
	public interface IMandatorManagerBridge
	{
	    void Reset();

	    MandatorViewFilter MandatorFilter { get; set; }

	    #region Mandatoren

	    int GetMandatorsCount();

	    int GetMandatorIndex(int mandantId);

	    int GetMandatorId(int mandantIndex);

	    bool IsDeleted(int objectId);

	    bool Undelete(int objectId);

	    // Wandelt ProjektKürzel in MandantId um
	    int GetMandantIdByProjectShortName(string projectShortName);

	    int GetMandatorIdByAdressId(int addressId);

	    int GetMandatorIdByProjectId(int projectId);

	    int GetMandatorIdByShortName(string shortName);

	    /// <summary>
	    /// This is the only lookup here that takes a MandatorViewFilter as an argument.
	    /// </summary>
	    int GetProjectIdByPhoneNumber(string phoneNumber, MandatorViewFilter filter);

	    bool SaveChanges();

	    int AddMandant(int addressId, string shortName);

	    int CurrentMandantId { get; set; }

	    /// <summary>
	    /// Read-only, unlike CurrentMandantId, which also has a setter.
	    /// </summary>
	    int MandantId { get; }

	    bool MandantIsDeleted { get; set; }

	    string MandantShortName { get; set; }

	    int MandantAdressId { get; set; }

	    string MandantDisplayName { get; set; }

	    #endregion

	    #region Projekte

	    MandatorViewFilter ProjectFilter { get; set; }

	    int GetProjectsCount();

	    int GetProjectIndex(int projectId);

	    int GetProjectId(int projectIndex);

	    int GetProjectIdByShortName(string shortName);

	    int AddProject(int mandantId, string shortName);

	    int CurrentProjectId { get; set; }

	    int ProjectId { get; }

	    int ProjectMandantId { get; set; }

	    bool ProjectIsDeleted { get; set; }

	    string ProjectFileName { get; set; }

	    string ProjectFixCost { get; set; }

	    string ProjectWorkCostFactor { get; set; }

	    string ProjectPhoneCostFactor { get; set; }

	    string ProjectDirectPhone { get; set; }

	    string ProjectDisplayName { get; set; }

	    string ProjectShortName { get; set; }

	    #endregion
    }

    /// <summary>
    /// Filter values with implicit numbering: FilterAll = 0, FilterActive = 1, FilterDeleted = 2.
    /// </summary>
    [ComVisible(true)]
    public enum MandatorViewFilter
    {
        FilterAll,
        FilterActive,
        FilterDeleted
    }
}
