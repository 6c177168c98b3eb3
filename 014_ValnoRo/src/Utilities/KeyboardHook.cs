/*
 * Wraps a thread-level Windows keyboard hook in a designer component that raises KeyDown or KeyUp,
 * with Ctrl, Shift and Alt flags added to the key. Setting Hook to true installs the hook for the
 * calling thread, and setting it to false, Dispose or the finalizer removes it. Each keystroke
 * message reaches HookProc, which can skip the message while a window other than Form is active.
 * Otherwise it raises one event and swallows the key when the handler marks it handled.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ValnoRo.Utilities
{
    /// <summary>
    /// Use:
    /// 
    /// KeyboardHook hook = new KeyboardHook();
    /// hook.KeyDown += new KeyEventHandler(hook_KeyDown);
    /// hook.KeyUp += new KeyEventHandler(hook_KeyUp);
    /// hook.Hook = true;  
    /// 
    /// </summary>
    [ProvideProperty("Form", typeof(System.Windows.Forms.Form))]
    [DesignTimeVisible(true)]
    [DisplayName("Process or control hook component")]
    public class KeyboardHook : Component, IExtenderProvider
    {
        #region dll

        [DllImport("user32.dll")]
        private static extern int GetKeyState(int vKey);

        [DllImport("kernel32.dll")]
        private static extern uint GetCurrentThreadId();

        [DllImport("user32.dll")]
        private static extern IntPtr GetActiveWindow();

        /// <summary>
        /// Sequential layout keeps the int fields in their declared order when the callback's
        /// lParam is marshalled.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct KBDLLHOOKSTRUCT
        {
            public int vkCode;
            public int scanCode;
            public int flags;
            public int time;
            public int dwExtraInfo;
        }

        public delegate int keyboardHookProc(int code, int wParam, ref KBDLLHOOKSTRUCT lParam);

        [DllImport("user32.dll")]
        private static extern int CallNextHookEx(IntPtr idHook, int nCode, int wParam, ref KBDLLHOOKSTRUCT lParam);

        [DllImport("user32.dll")]
        private static extern IntPtr SetWindowsHookEx(int idHook, keyboardHookProc callback, IntPtr hInstance, uint threadId);

        [DllImport("user32.dll")]
        private static extern bool UnhookWindowsHookEx(IntPtr hInstance);

        /// <summary>
        /// Hook id for a keyboard hook that sees keystroke messages of one thread; wParam then
        /// carries the virtual-key code.
        /// </summary>
        private const int WH_KEYBOARD = 2;
        /// <summary>
        /// High-order bit of the GetKeyState result, which is set while the key is down.
        /// </summary>
        private const int KEY_PRESSED = 0x8000;
        private const int VK_APPS = 0x5D;

        #endregion

        private readonly IntPtr TRUE = new IntPtr(1);
        private readonly IntPtr FALSE = IntPtr.Zero;
        private IntPtr _HookHandle = IntPtr.Zero;
        private IntPtr _InstanceHandle = IntPtr.Zero;
        private bool _Hook;
        private keyboardHookProc HookProcHandler;
        private IContainer components;

        #region Properties

        [Category("Hook")]
        [Description("Start or stop the hook.")]
        [DefaultValue(false)]
        public bool Hook
        {
            get { return _Hook; }
            // The setter installs or removes the native hook first and only then records the flag
            // that Dispose checks.
            set 
            {
                if (value)
                {
                    InitHook();
                }
                else
                {
                    UnHook();
                }
               
                _Hook = value;
            }
        }

        [Category("Hook")]
        [Description("Sets hook event call form.")]
        [DefaultValue(null)]
        public Form Form { get; set; }

        #endregion

        #region Event

        public event KeyEventHandler KeyDown;

        public event KeyEventHandler KeyUp;

        #endregion

        #region Constructor & Deconstructor

        public KeyboardHook()
        {
            InitializeComponent();
        }

        public KeyboardHook(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

        /// <summary>
        /// Releases the native hook when the object is collected, so the hook does not outlive a
        /// component that was never disposed.
        /// </summary>
        ~KeyboardHook()
        {
            UnHook();
        }

        public bool CanExtend(object extend)
        {
            return extend is Form;
        }

        #endregion

        #region Method

        public void InitHook()
        {
            // Keeping the delegate in a field keeps it reachable while native code holds the
            // callback. A delegate passed inline could be garbage collected, and the next
            // keystroke would then call into freed code.
            HookProcHandler = HookProc;

            // A zero module handle together with the current thread id limits the hook to
            // keystrokes arriving on the thread that calls InitHook.
            _HookHandle = SetWindowsHookEx(WH_KEYBOARD, HookProcHandler, IntPtr.Zero, GetCurrentThreadId());
        }

        public void UnHook()
        {
            UnhookWindowsHookEx(_HookHandle);
        }

        #endregion

        #region Callback Hook

        private int HookProc(int code, int wParam, ref KBDLLHOOKSTRUCT lParam)
        {
            // Negative codes must be passed straight to the next hook without processing, as the
            // hook contract requires.
            if (code >= 0)
            {
                // If the hook handler was initialized with a form, only forward key events if that form is focused 
                if (Form != null && GetActiveWindow() != Form.Handle)
                {
                    return CallNextHookEx(_HookHandle, code, wParam, ref lParam);
                }

                bool CtrlKey = (GetKeyState((int)Keys.ControlKey) & KEY_PRESSED) == KEY_PRESSED;
                bool ShiftKey = (GetKeyState((int)Keys.ShiftKey) & KEY_PRESSED) == KEY_PRESSED;
                bool AltKey = (GetKeyState((int)Keys.Menu) & KEY_PRESSED) == KEY_PRESSED;

                Keys key = (Keys)wParam;
                // Whether KeyDown or KeyUp fires depends on the state GetKeyState reports for the
                // key itself, which is not yet updated for this event.
                bool KeyPressed = (GetKeyState(wParam) & KEY_PRESSED) == 0;
                // Modifiers are OR-ed in as flags; for example Ctrl+Shift+S yields Keys.S |
                // Keys.Control | Keys.Shift, the same shape WinForms uses for KeyData.
                if (CtrlKey)
                {
                    key |= Keys.Control;
                }

                if (ShiftKey)
                {
                    key |= Keys.Shift;
                }

                if (AltKey)
                {
                    key |= Keys.Alt;
                }

                KeyEventArgs e = new KeyEventArgs(key);
                // Only one event fires per message; with no subscriber for that direction nothing
                // is raised and the key passes on.
                if (KeyPressed && KeyDown != null)
                {
                    KeyDown(this, e);
                }
                else if (!KeyPressed && KeyUp != null)
                {
                    KeyUp(this, e);
                }

                // When a handler sets Handled, the procedure returns nonzero, which keeps the
                // keystroke from reaching the next hook and the target window.
                if (e.Handled)
                {
                    return 1;
                }
            }
            return CallNextHookEx(_HookHandle, code, wParam, ref lParam);
        }

        #endregion

        #region Component Designer generated code

        #region Component Designer Functions

        /// <summary>
        /// Turns an active hook off through the property rather than UnHook, so the _Hook flag is
        /// cleared as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (_Hook)
            {
                Hook = false;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        #endregion
    }
}
