using ValnoRo.DatabaseReorganization.BusinessObjects;
using ValnoRo.Scheduler.Interfaces.Intern;
using ValnoRo.Scheduler.Classes;
using ValnoRo.Utilities.Interfaces;
using System;
using System.Collections.Generic;

namespace ValnoRo.Scheduler.Interfaces.Provider
{
    /// <summary>
    /// Contract every calendar provider implements; disposed on shutdown.
    /// </summary>
    public interface ISchedulerProvider : IDisposable
    {
        /// <summary>
        /// The provider instance name or description
        /// </summary>
        string Caption { get; }

        /// <summary>
        /// The provider name (Caption for hte Schedulerprovider
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the provider version.
        /// </summary>
        string ProviderVersion { get; }

        /// <summary>
        /// True only all prerequsition for usability of provider is reached. 
        /// <example>e.g Software must be installed</example>
        /// </summary>
        bool IsProviderAvailable { get; }

        /// <summary>
        /// Check these feature flags before calling the related calendar operations.
        /// </summary>
        bool IsResourcesCalendarSupported { get; }

        bool IsCreateCalenderSupported { get; }

        bool CanGetAllGroupCalendarsToUserCalendar { get; }

        bool IsReorganizeSupported { get; }

        /// <summary>
        /// Initializes the specified provider.
        /// </summary>
        /// <param name="gardatraInfo">The gardatra info implementation must be type of IGardatraInfo_Scheduler interface.</param>
        /// <returns></returns>
        bool Initialize(IGardatraInfo gardatraInfo);

        /// <summary>
        /// is called for checking if conversion is needed before login. synchrone call.
        /// </summary>
        /// <returns>return true if conversion is required for all or selected access databases in App_Path otherwise false </returns>
        bool IsConversionNeededForCalendar(object calendarId);

        /// <summary>
        /// Creates the calendar.
        /// </summary>
        /// <param name="calendarTemplate">The calendar template.</param>
        /// <returns></returns>
        ICalendar CreateCalendar(ICalendar calendarTemplate);

        /// <summary>
        /// Calendar ids are provider-specific objects.
        /// </summary>
        ICalendar ReadCalendar(object calendarId);

        /// <summary>
        /// Returns the stored calendar.
        /// </summary>
        ICalendar UpdateCalendar(ICalendar calendarTemplate);

        /// <summary>
        /// Reports whether the calendar was deleted.
        /// </summary>
        bool DeleteCalendar(object calendarId);

        IEnumerable<ICalendar> GetCalendars();

        /// <summary>
        /// Checks whether a section already has a calendar.
        /// </summary>
        bool IsThereACalendarForSection(ISectionInfo section);
        /// <summary>
        /// Returns the calendar of the given user.
        /// </summary>
        ICalendar GetUserCalendar(ISchedulerUser currentUser);
        /// <summary>
        /// Only used where CanGetAllGroupCalendarsToUserCalendar is true.
        /// </summary>
        IEnumerable<ICalendar> GetAllGroupCalendarsToUserCalendar(ICalendar userCalendar, IEnumerable<ISectionInfo> sections);

        /// <summary>
        /// Does a not destructive counting of what would changed it Reorganize was called for provider data.
        /// </summary>
        /// <remarks>own model of database is used for reorganization or data creation</remarks>
        /// <returns>A collection of object containing Reorganization results</returns>
        IEnumerable<ReorganizationResult> Verify();

        /// <summary>
        /// Reorganizes this instance.
        /// </summary>
        /// <returns></returns>
        IEnumerable<ReorganizationResult> Reorganize();

        /// <summary>
        /// Creates the category.
        /// </summary>
        /// <param name="categoryTemplate">The category template.</param>
        /// <returns></returns>
        ICategory CreateCategory(ICategory categoryTemplate);
        /// <summary>
        /// Reads a category by its provider-specific id.
        /// </summary>
        ICategory ReadCategory(object categoryId);

        /// <summary>
        /// Returns the stored category.
        /// </summary>
        ICategory UpdateCategory(ICategory categoryTemplate);

        /// <summary>
        /// Reports whether the category was deleted.
        /// </summary>
        bool DeleteCategory(object categoryId);

        IEnumerable<ICategory> GetCategories();
        /// <summary>
        /// Overload limiting categories to one calendar.
        /// </summary>
        IEnumerable<ICategory> GetCategories(object calendarId);

        /// <summary>
        /// Check before storing links between entries.
        /// </summary>
        bool IsLinksTableSupported();


        /// <summary>
        /// Must round-trip with ConvertCalendarIdToString.
        /// </summary>
        object ConvertToCalendarId(string id);

        string ConvertCalendarIdToString(object id);

        /// <summary>
        /// Optional features are queried through SchedulerProviderSupports.
        /// </summary>
        bool IsSupported(SchedulerProviderSupports feature);
    }
}
