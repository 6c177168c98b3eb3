/*
 * Cancelable event data carrying the control involved; the starting Cancel value goes to the base
 * CancelEventArgs, and handlers may change it.
 */
namespace ValnoRo.UserControlLib.BusinessObjects
{
    public class APControlCancelEventArgs : System.ComponentModel.CancelEventArgs
    {
        public APControlCancelEventArgs(object control, bool cancel) : base(cancel)
        {
            _Control = control;
        }

        private readonly object _Control;

        public object Control
        {
            get { return _Control; }
        }
    }
}
