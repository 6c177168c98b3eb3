/*
 * Holds the state of one logged-in session: the user, when this object was created, the licence
 * count and, with the second constructor, a token pair and tenant. User, login time, licence count
 * and tenant cannot be changed from outside after construction, while both tokens have public
 * setters.
 */
using System;
using ValnoRo.SessionManagement.Interfaces;
using ValnoRo.UserManagement;

namespace ValnoRo.SessionManagment.BusinessObjects
{
    public class GardatraSessionBase : IGardatraSession
    {
        #region Constructors
        public GardatraSessionBase(IPrincipal currentUser, int licenceCount)
        {
            CurrentUser = currentUser;
            // LoginTime is local time taken when this object is built.
            LoginTime = DateTime.Now;
            LicenceCount = licenceCount;
        }
        
        /// <summary>
        /// With the first constructor the tokens and TenantName stay null and TenantId stays
        /// Guid.Empty.
        /// </summary>
        public GardatraSessionBase(IPrincipal currentUser, int licenceCount, string token, string refreshToken, string tenantName, Guid tenantId)
        {
            CurrentUser = currentUser;
            LoginTime = DateTime.Now;
            LicenceCount = licenceCount;
            UserToken = token;
            UserRefreshToken = refreshToken;
            TenantName = tenantName;
            TenantId = tenantId;
        }
        #endregion

        #region Public Propeties
        public IPrincipal CurrentUser { get; private set; }

        public DateTime LoginTime { get; private set; }

        public int LicenceCount { get; private set; }
        
        public string UserToken { get; set; }

        public string UserRefreshToken { get; set; }

        public string TenantName { get; private set; }

        public Guid TenantId { get; private set; } 
        #endregion
    }
}
