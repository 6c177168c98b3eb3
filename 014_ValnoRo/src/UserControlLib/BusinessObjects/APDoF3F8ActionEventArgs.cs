/*
 * Event data with a cursor position, a key code, a silent flag and optional control text, all
 * fixed at construction.
 */
using System;
using System.Windows.Forms;

namespace ValnoRo.UserControlLib.BusinessObjects
{
    public class APDoF3F8ActionEventArgs : EventArgs
    {
        public APDoF3F8ActionEventArgs(int curPos, Keys keys, bool silent, string controlContent)
        {
            CursorPosition = curPos;
            KeyCode = keys;
            Silent = silent;
            ControlContent = controlContent;
        }

        /// <summary>
        /// The shorter overloads default ControlContent to null, and the two-argument form also
        /// sets Silent to false.
        /// </summary>
        public APDoF3F8ActionEventArgs(int curPos, Keys keys, bool silent) : this(curPos, keys, silent, null) { }

        public APDoF3F8ActionEventArgs(int curPos, Keys keys) : this(curPos, keys, false, null) { }

        public int CursorPosition { get; private set; }

        public Keys KeyCode { get; private set; }

        public bool Silent { get; private set; }

        public string ControlContent { get; private set; }
    }
}
