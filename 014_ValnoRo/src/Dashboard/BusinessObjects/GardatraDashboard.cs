using System.Collections.Generic;
using ValnoRo.Dashboard.Classes;

namespace ValnoRo.Dashboard.BusinessObjects
{
    public class GardatraDashboard
    {
        private IEnumerable<DashboardPermission> _validPrincipals;

        private IEnumerable<ConnectionInfo> _connectionInfos;

        /// <summary>
        /// Permissions starts as an empty list, while ConnectionInfos stays null until it is
        /// assigned.
        /// </summary>
        public GardatraDashboard(string fileName)
        {
            Filename = fileName;
            Permissions = new List<DashboardPermission>();
            IsOldDashboard = false;
        }

        /// <summary>
        /// The file name of the dashboard
        /// </summary>
        public string Filename { get; private set; }

        /// <summary>
        /// Title of the dashboard
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Needed to trigger permissions
        /// </summary>
        public bool PermissionsActivated { get; set; }

        /// <summary>
        /// Indicates, whether the dashboards has free connections
        /// </summary>
        public bool HasFreeConnection { get; set; }

        /// <summary>
        /// Not a built-in property; it is false unless a caller sets it.
        /// </summary>
        public bool IsOldDashboard { get; set; }

        /// <summary>
        /// List of permissions on this dashboard
        /// </summary>
        public IEnumerable<DashboardPermission> Permissions
        {
            // Throws while unset. Because the constructor fills this list, it throws only after
            // null has been assigned.
            get
            {
                if (_validPrincipals == null)
                {
                    throw new System.ArgumentNullException("Please call LoadDashboard first");
                }
                return _validPrincipals;
            }
            set { _validPrincipals = value; }
        }

        /// <summary>
        /// List of database connections required by this dashboard
        /// </summary>
        public IEnumerable<ConnectionInfo> ConnectionInfos
        {
            // Reading this before it is assigned throws ArgumentNullException with the text meant
            // as a hint.
            get
            {
                if (_connectionInfos == null)
                {
                    throw new System.ArgumentNullException("Please call LoadDashboard first");
                }
                return _connectionInfos;
            }
            set { _connectionInfos = value; }
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
