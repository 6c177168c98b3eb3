namespace ValnoRo.MailAccounts.Enums
{
    /// <summary>
    /// This enum is a type above the <see cref="MailKit.Security.SecureSocketOptions"/>. It contains the same items
    /// as <see cref="MailKit.Security.SecureSocketOptions"/>, but you can use the set values.
    /// </summary>
    /// <remarks>
    /// You can not combine <see cref="MailKit.Security.SecureSocketOptions"/> values, but you need to combine them in certain cases.
    /// 
    /// This enum is a suggestion of a better way to combine SSL/ Tls protocols.
    /// 
    /// Source:
    /// http://stackoverflow.com/questions/1690796/how-do-i-create-a-custom-flag-type-attribute-with-an-enumeration-of-sequential
    /// </remarks>
    public enum GardatraSslStartupMode
    {
        /// <summary>
        /// This enum has no Flags attribute, so the values are meant to be used one at a time.
        /// </summary>
        Manual,
        /// <summary>
        /// Secure channel from the first byte of the connection.
        /// </summary>
        OnConnect,
        /// <summary>
        /// Starts plain, then upgrades with STARTTLS.
        /// </summary>
        UseStartTls,
        /// <summary>
        /// Upgrades with STARTTLS only when the server offers it.
        /// </summary>
        UseStartTlsIfSupported,
    }
}
