namespace ValnoRo.Utilities
{
    /// <summary>
    /// Regular expressions shared by the validators.
    /// </summary>
    public static class RegexDefinition
    {
        /// <summary>
        /// E-mail address format (quoted or dotted local part, domain name or bracketed IPv4
        /// address), as given in https://msdn.microsoft.com/en-us/library/01escwtf.aspx; used case-insensitive.
        /// </summary>
        public const string EMailRegex =
            @"^(?("")("".+?(?<!\\)""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))" +
            @"(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-0-9a-z]*[0-9a-z]*\.)+[a-z0-9][\-a-z0-9]{0,22}[a-z0-9]))$";
    }
}
