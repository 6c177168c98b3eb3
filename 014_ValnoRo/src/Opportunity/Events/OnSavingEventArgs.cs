/*
 * Cancelable saving-event arguments; handlers use the inherited Cancel flag.
 */
using System.ComponentModel;

namespace ValnoRo.Opportunity.Events
{
    public class OnSavingEventArgs : CancelEventArgs
    {
        public OnSavingEventArgs():base()
        {

        }
    }
}
