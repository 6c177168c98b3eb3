/*
 * Contract for the double opt-in backend. It exposes the settings and two units of work, one for
 * the address data and one for the system database, which Init receives and the properties also
 * let callers swap. Beyond loading and saving settings, it converts views and databases
 * asynchronously and registers, updates and validates a mobile CRM server. It also reads and
 * stores the licence, builds portal links per page type and creates or deletes SQL triggers and a
 * clean-up job. Most database methods take an optional SqlConnection defaulting to null, so
 * callers may omit it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Threading.Tasks;

using ValnoRo.DoubleOptIn.BusinessObjects;
using ValnoRo.DoubleOptIn.BusinessObjects.Settings;
using ValnoRo.DoubleOptIn.BusinessObjects.Settings.MobileServer;
using ValnoRo.DoubleOptIn.BusinessObjects.Settings.ViewConversion;
using ValnoRo.UnitOfWorkManagement;

namespace ValnoRo.DoubleOptIn.Interfaces
{
    public interface IDoubleOptInController
    {
        IDoubleOptInSettings Settings { get; }

        GardatraUnitOfWork UnitOfWork { get; set; }

        GardatraUnitOfWork UnitOfWorkSystem { get; set; }

        string WebPortalBaseUrl { get; }

        bool IsInitialized { get; }

        Stream GetPageLogo(PageType pageType, SqlConnection connection = null);

        int GetPageLogoHash(SqlConnection connection = null);

        /// <summary>
        /// Returns the settings object, alongside the Settings property that exposes the current
        /// settings.
        /// </summary>
        IDoubleOptInSettings LoadSettings(SqlConnection connection = null);

        void SaveSettings(SqlConnection connection = null);

        /// <summary>
        /// Progress, if a reporter is passed, is reported as ViewConversionItem values, the same
        /// type as the input items.
        /// </summary>
        Task ConvertViews(IEnumerable<ViewConversionItem> views, IProgress<ViewConversionItem> progressReporter = null);

        Task ConvertAddressDatabase(SqlConnection addressDatabaseConnection = null, SqlConnection systemDatabaseConnection = null);

        Task ConvertSystemDatabase(SqlConnection systemDatabaseConnection = null);

        /// <summary>
        /// Registration is asynchronous and yields a string; unregistering yields a bool instead.
        /// </summary>
        Task<string> RegisterMobileCrmServer(MobileServerSettings settings);

        Task<bool> UnRegisterMobileCrmServer(MobileServerSettings settings);

        Task UpdateMobileCrmServer(MobileServerSettings settings);

        Task ValidateConnection(MobileServerSettings testSettings);

        string GetLicenceStream();

        void SaveLicenceStream(string newLicence);

        /// <summary>
        /// The link depends on both the customer's Guid and the PageType, for example Registration
        /// or Download.
        /// </summary>
        string GetCustomerPortalLink(Guid customerId, PageType pageType);

        Task<string> GetDesignContent(string designName);

        void CreateDoubleOptInCleanUpJob(SqlConnection addressDatabaseConnection = null);

        void CreateDoubleOptInBlockingTrigger(SqlConnection addressDatabaseConnection = null);

        void DeleteDoubleOptInBlockingTrigger(SqlConnection addressDatabaseConnection = null);

        void CreateDoubleOptInSyncTriggers(SqlConnection addressDatabaseConnection = null);

        void DeleteDoubleOptInSyncTriggers(SqlConnection addressDatabaseConnection = null);

        void Init(GardatraUnitOfWork unitOfWork, GardatraUnitOfWork unitOfWorkSystemDb);

        void UpdateFieldMembership(SqlConnection addressDatabaseConnection = null);

        /// <summary>
        /// Takes a SqlCommand rather than a connection, so it runs on the caller's command; the
        /// mail account Guid is optional.
        /// </summary>
        void InsertMailFormats(SqlCommand command, Guid? mailAccountGuid = null);

        bool CanReactivate(string mail);
    }
}
