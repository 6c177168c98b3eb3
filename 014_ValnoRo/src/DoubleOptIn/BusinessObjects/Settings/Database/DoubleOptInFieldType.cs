/*
 * Fixed field types that map to address fields, as the enum's summary says.
 * IDoubleOptInSettings.GetFixedFieldName turns one of these values into its fixed database field
 * name. Each member has an explicit value, so reordering or inserting members leaves the integer
 * value of existing ones unchanged. Members from 0 to 30 carry the DoubleOptIn prefix, 31 to 34
 * the Subscription prefix and 35 to 45 the WebContent prefix.
 */
namespace ValnoRo.DoubleOptIn.BusinessObjects.Settings.Database
{
    /// <summary>
    /// Enum with fixed field types which should be mapped to Address fields
    /// </summary>
    public enum DoubleOptInFieldType
    {
        /// <summary>
        /// Zero is the default value of this enum, so an unset DoubleOptInFieldType reads as
        /// DoubleOptInAddressFk.
        /// </summary>
        DoubleOptInAddressFk = 0,
        DoubleOptInEMail = 1,
        DoubleOptInConfirmationDate = 2,
        DoubleOptInCompany = 3,
        DoubleOptInLastName = 4,
        DoubleOptInCity = 5,
        DoubleOptInPlz = 6,
        DoubleOptInPortalLinkDownload = 7,
        DoubleOptInPortalLinkAdministration = 8,
        DoubleOptInPortalLinkConfirmation = 9,
        DoubleOptInServerId = 10,
        DoubleOptInSource = 11,
        DoubleOptInState = 12,
        DoubleOptInStreet = 13,
        DoubleOptInFirstName = 14,
        DoubleOptInGuid = 15,
        DoubleOptInId = 16,
        DoubleOptInPassword = 17,
        DoubleOptInIpAddress = 18,
        DoubleOptInUnsubscribeRequestDate = 19,
        DoubleOptInPasswordResestRequestDate = 20,
        DoubleOptInUnsubscribeDate = 21,
        DoubleOptInUnsubscribeIpAddress = 22,
        DoubleOptInInactiveAccount = 23,
        DoubleOptInDateCreate = 24,
        DoubleOptInReactivateRequestDate = 25,
        DoubleOptInPasswordForgottenLink = 26,
        DoubleOptInConfirmUnsubscribeLink = 27,
        DoubleOptInConfirmReactivationLink = 28,
        DoubleOptInCustomerGroup = 29,
        DoubleOptInCreatedBy = 30,
        /// <summary>
        /// The prefixes change here; the values keep counting on without a gap.
        /// </summary>
        SubscriptionDownloadCount = 31,
        SubscriptionDoubleOptInFk = 32,
        SubscriptionWebContentFk = 33,
        SubscriptionId = 34,
        WebContentDescription = 35,
        WebContentDocument = 36,
        WebContentDocumentType = 37,
        WebContentDownloadLink = 38,
        WebContentName = 39,
        WebContentPublic = 40,
        WebContentState = 41,
        WebContentType = 42,
        WebContentGuid = 43,
        WebContentId = 44,
        WebContentCustomerGroup = 45
    }
}
