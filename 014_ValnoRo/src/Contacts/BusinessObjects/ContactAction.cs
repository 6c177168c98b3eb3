/*
 * Event data carrying one ActionType, fixed when it is constructed.
 */
using System;

namespace ValnoRo.Contacts.BusinessObjects
{
    public class ContactAction : EventArgs
    {
        public ContactAction(ActionType actionType)
        {
            Action = actionType;
        }

        public ActionType Action { get; private set; }
    }
}
