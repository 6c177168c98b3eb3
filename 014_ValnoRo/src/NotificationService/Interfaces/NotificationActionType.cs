namespace ValnoRo.NotificationService.Interfaces
{
    /// <summary>
    /// Defines the type of a notification action.
    /// </summary>
    public enum NotificationActionType
    {
        /// <summary>
        /// Send a message.
        /// </summary>
        SendMessage = 0,

        /// <summary>
        /// Add the address to a campaign data block.
        /// </summary>
        AddAddressToCampaign = 1,

        /// <summary>
        /// Change field value.
        /// </summary>
        ChangeFieldValue = 2,

    }
}
