/*
 * Maps between a fixed set of '#'-delimited mail placeholder tokens and the Pattern enum, and
 * pairs a display name with one such token. GetWildcards lists the eight tokens, GetPattern turns
 * a token back into a Pattern, and the constructor stores the token chosen by the private
 * GetWildcard for the given Pattern.
 */
using System.Collections.Generic;

namespace ValnoRo.AssignMails.BusinessObjects
{
    /// <summary>
    /// Email attributes of a mail
    /// </summary>
    public class EmailAttribute
    {
        #region wildcards

        /// <summary>
        /// GetPattern matches these tokens by exact, case-sensitive string comparison, so changing
        /// a value here changes which input is recognised.
        /// </summary>
        private const string SENDER = "#Sender#";
        private const string BCC = "#BCC#";
        private const string BODY = "#Body#";
        private const string CC = "#CC#";
        private const string RECEIVED_DATE = "#ReceivedDate#";
        private const string RECIPIENT = "#Recipient#";
        private const string SENT_DATE = "#SentDate#";
        private const string SUBJECT = "#Subject#";

        #endregion //wildcards

        #region properties

        public string DisplayName { get; private set; }

        /// <summary>
        /// Determine the value inside, for searching on email variables (#Subject#, ...)
        /// </summary>
        public string Wildcard { get; set; }

        #endregion //properties

        #region public methods

        /// <summary>
        /// Lazily yields the eight tokens in a fixed order that differs from the enum order; each
        /// new enumeration starts over from the first token.
        /// </summary>
        public static IEnumerable<string> GetWildcards()
        {
            yield return SENDER;
            yield return BODY;
            yield return RECIPIENT;
            yield return CC;
            yield return BCC;
            yield return SENT_DATE;
            yield return SUBJECT;
            yield return RECEIVED_DATE;
        }

        /// <summary>
        /// Any string that matches none of the seven cases falls to default and yields Subject;
        /// this includes null, "#Subject#" itself and a differently cased token such as "#body#".
        /// </summary>
        public static Pattern GetPattern(string wildcard)
        {
            switch(wildcard)
            {
                case BODY:
                    return Pattern.Body;

                case SENDER:
                    return Pattern.Sender;

                case RECIPIENT:
                    return Pattern.Recipient;

                case CC:
                    return Pattern.Cc;

                case BCC:
                    return Pattern.Bcc;

                case SENT_DATE:
                    return Pattern.SentDate;

                case RECEIVED_DATE:
                    return Pattern.ReceivedDate;

                default:
                    return Pattern.Subject;
            }
        }

        #endregion //public methods

        #region private methods

        /// <summary>
        /// Inverse of GetPattern for the eight values that have a token; EntryId and UseInBox have
        /// none, so they hit default and come out as the Subject token.
        /// </summary>
        private string GetWildcard(Pattern pattern)
        {
            switch(pattern)
            {
                case Pattern.Body:
                    return BODY;

                case Pattern.Sender:
                    return SENDER;

                case Pattern.Recipient:
                    return RECIPIENT;

                case Pattern.Cc:
                    return CC;

                case Pattern.Bcc:
                    return BCC;

                case Pattern.SentDate:
                    return SENT_DATE;

                case Pattern.ReceivedDate:
                    return RECEIVED_DATE;

                default:
                    return SUBJECT;
            }
        }

        #endregion //private methods

        #region types

        public enum Pattern
        {
            Subject,
            Sender,
            Body,
            Recipient,
            Cc,
            Bcc,
            SentDate,
            ReceivedDate,
            EntryId, // use in url to open mails from webfrontend
            UseInBox // indicator flag
        }

        #endregion //types

        #region constructor

        /// <summary>
        /// DisplayName is set only here, while Wildcard stays publicly settable afterwards, so it
        /// may later no longer match the Pattern passed in.
        /// </summary>
        public EmailAttribute(string displayName, Pattern pattern)
        {
            DisplayName = displayName;
            Wildcard = GetWildcard(pattern);
        }

        #endregion //constructor
    }
}
