/*
 * Cancelable event data carrying a control and a ChangeEventType; the starting Cancel value goes
 * to the base CancelEventArgs so handlers can veto the change.
 */
namespace ValnoRo.UserControlLib.BusinessObjects
{
    public class ProviderControlsChangingEventArgs : System.ComponentModel.CancelEventArgs
    {
        private readonly object _Control;
        private readonly ChangeEventType _ChangeEvent;

        public ProviderControlsChangingEventArgs(object control, ChangeEventType type, bool cancel)
            : base(cancel)
        {
            _Control = control;
            _ChangeEvent = type;
        }

        public object Control
        {
            get { return _Control; }
        }

        public ChangeEventType ChangeEvent
        {
            get { return _ChangeEvent; }
        }
    }
}
