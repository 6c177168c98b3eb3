namespace ValnoRo.Messaging
{
    /// <summary>
    /// This type defines the different ways a message recipient can be contacted.
    /// </summary>
    public enum GardatraMessageSendType
    {
        /// <summary>
        /// Use the internal message system of gardatra
        /// </summary>
        gardatra,

        /// <summary>
        /// Use a SMTP channel. This way requires a valid email address when sending the message/
        /// </summary>
        SMTP,

        /// <summary>
        /// Not yet implemented.
        /// </summary>
        SMS
    }
}
