namespace ValnoRo.Utilities
{
    using System;
    using System.Text.RegularExpressions;

    /// <summary>
    /// This class checks E-Mail addresses for format validity
    /// </summary>
    /// <remarks>See  https://msdn.microsoft.com/en-us/library/01escwtf.aspx</remarks>
    public static class FormatValidator
    {
        /// <summary>
        /// Checks if an E-Mail address is valid
        /// </summary>
        /// <param name="emailAddress">The E-Mail address used for the check</param>
        /// <returns>true if E-Mail address is valid</returns>
        public static bool ValidateEmailFormat(string emailAddress)
        {
            // Whitespace-only input also fails. The IsNullOrEmpty test adds nothing, since
            // IsNullOrWhiteSpace already covers it.
            if (string.IsNullOrWhiteSpace(emailAddress) || string.IsNullOrEmpty(emailAddress))
            {
                return false;
            }

            emailAddress = emailAddress.Trim();

            // The 250 ms timeout makes a slow match throw RegexMatchTimeoutException instead of
            // hanging. That exception is not caught here and reaches the caller.
            Regex re = new Regex(RegexDefinition.EMailRegex, RegexOptions.IgnoreCase | RegexOptions.Compiled, TimeSpan.FromMilliseconds(250));

            return re.Match(emailAddress).Success;
        }
    }
}
