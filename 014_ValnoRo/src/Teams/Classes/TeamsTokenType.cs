namespace ValnoRo.Teams.Classes
{
    /// <summary>
    /// Chooses which token a Teams call uses: the signed-in user's token or the application token
    /// for the tenant.
    /// </summary>
    public enum TeamsTokenType
    {
        /// <summary>
        /// a concrete user token from the teams api
        /// </summary>
        User,
        /// <summary>
        /// the fixed system token of the application to send stuff to all members of tenant
        /// </summary>
        System
    }
}
