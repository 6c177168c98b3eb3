/*
 * Manages dashboard files and their display. The controller lists dashboards from a directory,
 * saves them from a stream, loads them by file name or object, checks per-user visibility and
 * resolves data connections. The UI side supplies a viewer control and a query designer, and the
 * viewer wraps a user control that is initialized from a file and can export, print and handle
 * parameters.
 */
using System.Collections.Generic;
using ValnoRo.Dashboard.BusinessObjects;
using DevExpress.DashboardCommon;
using System.IO;
using System.Windows.Forms;

namespace ValnoRo.Dashboard.Interfaces
{
    public interface IDashboardController
    {
        string DashBoardDirectory { get; }

        IEnumerable<GardatraDashboard> GetDashboards();

        void SaveDashboard(GardatraDashboard dashboard, Stream dashboardStream);

        GardatraDashboard LoadDashboard(string fileName);

        /// <summary>
        /// An overload that takes an existing dashboard object instead of a file name.
        /// </summary>
        GardatraDashboard LoadDashboard(GardatraDashboard dashboard);

        bool IsVisibleForCurrentUser(GardatraDashboard dashboard);

        /// <summary>
        /// This and the method below take an untyped object, so the dashboard instance is passed
        /// without a compile-time type check.
        /// </summary>
        void ReplaceDashboardItemFilters(object dashboardObject);

        void ReplaceDashboardQueryTableName(object dashboardObject);
        GardatraDashboardConnection GetGardatraDashboardConnection(object dataConnection);
        GardatraDashboardConnection GetGardatraConnection();
    }

    public interface IDashboardControllerUI
    {
        IViewerControl GetViewerControl();

        string GardatraDataConnectionName { get; }

        object ShowQueryDesigner(IWin32Window owner, object sqlDataSource);
    }

    public interface IViewerControl
    {
        UserControl OwnerControl { get; }

        void ExportToImage();

        void ExportToPdf();

        /// <summary>
        /// Check if the current dashboard viewer license and the current user dos not have Restricted mode enabled.
        /// </summary>
        bool HasValidLicence();

        bool HasValidUserLicence();

        /// <summary>
        /// modifyConnection defaults to null, so a file can be opened without supplying data
        /// sources.
        /// </summary>
        void Init(string fileName, IEnumerable<IDashboardDataSource> modifyConnection = null);

        void ShowParameters();

        void ShowPrintPreview();

        bool CustomParametersDefined();

        string GetCurrentParameters();

        void SetUserParameters(string userParameters);
    }
}
