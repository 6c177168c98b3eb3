namespace ValnoRo.DoubleOptIn.BusinessObjects
{
    /// <summary>
    /// The numbers are explicit, so reordering members does not change them. Any value stored or
    /// sent as a number depends on keeping them.
    /// </summary>
    public enum PageType
    {
        /// <summary>
        /// Registration page, Download/Register, the link in the double opt-in mail refers to this page
        /// </summary>
        Registration = 0,

        /// <summary>
        /// Administration page
        /// </summary>
        Administration = 1,

        /// <summary>
        /// Download page after click on "Download" button
        /// </summary>
        DownloadRegistration = 2,

        /// <summary>
        /// Unsubscribe confirmation page, links in double-opt-in mails to this page or "List Unregister at once"
        /// </summary>
        UnSubscribe = 3,

        /// <summary>
        /// Unsubscribe option page, after click on "Unsubscribe" button/logged in user
        /// </summary>
        UnSubscribeChoose = 4,

        /// <summary>
        /// Unsubscribe page, after click on "Unsubscribe" button/not logged in user
        /// </summary>
        UnSubscribeRequest = 5,

        /// <summary>
        /// Confirmed unsubscribe page, after link in unsubscribeRequestMail is clicked (RequestUnsubscribeOnLink)
        /// </summary>
        RequestUnsubscribeOnLink = 6,

        /// <summary>
        /// Forgot password page, link in login page and <see cref="PasswordConfirm"/> page to this page
        /// </summary>
        ForgotPassword = 7,

        /// <summary>
        /// Forgot password confirmed page, after password reset request is submitted
        /// </summary>
        ForgotPasswordRequest = 8,

        /// <summary>
        /// New password page, after link in forgot password request mail is clicked.
        /// </summary>
        NewPassword = 9,

        /// <summary>
        /// Password confirmed page, after new password submitted
        /// </summary>
        PasswordConfirm = 10,

        /// <summary>
        /// Login page
        /// </summary>
        Login = 11,

        /// <summary>
        /// Confirm submitted registration form page
        /// </summary>
        RegistrationRequest = 12,

        /// <summary>
        /// Registration confirmed page, confirmation link in double opt-in mail refers to this page
        /// </summary>
        RegistrationConfirmed = 13,

        /// <summary>
        /// Reactivate account page, after click on "Reactivate" button
        /// </summary>
        Reactivate = 14,

        /// <summary>
        /// Reactivation request confirmed page (if no account account exists with this address or if it is allowed without confirmation)
        /// </summary>
        ReactivateRequest = 15,

        /// <summary>
        /// Protected document download page, refered to via links of double opt-in mails
        /// </summary>
        Download = 16,
    }
}
