/*
 * Lists the actions for a Teams contact: none, phone or mail.
 */
namespace ValnoRo.Teams.BusinessObjects
{
    public enum TeamsContactActions
    {
        None,
        Phone,
        Mail
    }
}
