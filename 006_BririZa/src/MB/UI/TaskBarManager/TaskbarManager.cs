/*
 * Wraps the Windows taskbar COM interface for one window: progress display, overlay icon and
 * thumbnail toolbar buttons. Init creates the COM object, hands it to the button collection, and
 * replaces the window's procedure with MyWndProc. MyWndProc watches for the registered
 * "TaskbarButtonCreated" message and for thumbnail button clicks. Only after that message has set
 * IsToolbarCreated may AddButtonsToToolbar send the buttons. From then on, each button property
 * change pushes an update to the taskbar. The progress properties store their values even before
 * Init; once the taskbar exists they forward each change to it.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;

namespace MB.UI.TaskBarManager
{
    public class TaskBarManager : System.ComponentModel.Component, IDisposable
    {
        uint _wmTBC;
        IntPtr _handle = IntPtr.Zero;
        IntPtr _oldWndProc = IntPtr.Zero;
        Win32WndProc newWndProc;
        ITaskbarList3  _taskBar;
        bool _IsToolbarCreated;

        ThumbnailButtonCollection _Buttons = new ThumbnailButtonCollection();

        bool _ProgressIndeterminate;
        int _ProgressValue;
        ProgressState _ProgressbarState;







        /// <summary>
        /// Matches the declared default of 100 for TotalValue, so ProgressValue reads as a
        /// percentage unless it is changed.
        /// </summary>
        public TaskBarManager()
        {
            TotalValue = 100;
        }


        /// <summary>
        /// Call once the window handle exists. Any failure creating or initializing the COM object
        /// becomes NotSupportedException, before any state is changed.
        /// </summary>
        public void Init(IntPtr handle)
        {
           
            try
            {
                
                _taskBar = (ITaskbarList3)new TaskbarList();
                _taskBar.HrInit();
            }
            catch   {
                throw new NotSupportedException();
            }
            _handle = handle;

            ThumbnailButtons.Init(this, _taskBar);
            // The delegate is kept in a field so it stays reachable while native code holds a
            // pointer to it.
            newWndProc = new Win32WndProc(this.MyWndProc);
            // The previous procedure is saved so MyWndProc can pass messages on to it. The
            // pointer-sized variant is used in 64-bit processes.
            _oldWndProc = IntPtr.Size == 8 ? SetWindowLongPtr(_handle, (-4), newWndProc) : SetWindowLong(_handle, (-4), newWndProc);
            _wmTBC = RegisterWindowMessage("TaskbarButtonCreated");
        }

        /// <summary>
        /// Probes by creating and at once releasing the COM object. Any exception means false.
        /// </summary>
        public static bool IsSupported()
        {
            try 
            {
                Marshal.ReleaseComObject((ITaskbarList3)new TaskbarList());
            }
            catch 
            {
                return false;
            }
            return true;
        }

        [DllImport("user32")]
        static extern int CallWindowProc(IntPtr lpPrevWndFunc, IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32")]
        static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, Win32WndProc newProc);

        [DllImport("user32", EntryPoint = "SetWindowLongPtr")]
        static extern IntPtr SetWindowLongPtr(IntPtr hWnd, int nIndex, Win32WndProc newProc);

        [DllImport("user32.dll")]
        static extern uint RegisterWindowMessage(string message);






        /// <summary>
        /// A null icon sends a zero handle.
        /// </summary>
        public void SetOverlayIcon(IntPtr hwnd, Icon icon, string description)
        {
            _taskBar.SetOverlayIcon(hwnd, icon == null ? IntPtr.Zero : icon.Handle, description);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [EditorAttribute(typeof(System.ComponentModel.Design.CollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public ThumbnailButtonCollection ThumbnailButtons { get { return _Buttons; } set { _Buttons = value; } }

        [Browsable(false)]
        public IntPtr Handle
        {
            get { return _handle; }
        }

        [Browsable(false)]
        public bool IsToolbarCreated
        {
            get { return _IsToolbarCreated; }
        }

        [DefaultValue(false)]
        public bool ProgressIndeterminate
        {
            get
            {
                return _ProgressIndeterminate;
            }
            // Turning this off sets the taskbar to no progress; it does not restore a previous
            // value.
            set
            {
                _ProgressIndeterminate = value;
                if (_taskBar != null)
                {
                    if (value)
                    {
                        _taskBar.SetProgressState(_handle, TBPFLAG.TBPF_INDETERMINATE);
                    }
                    else
                    {
                        _taskBar.SetProgressState(_handle, TBPFLAG.TBPF_NOPROGRESS);
                    }
                }
            }
        }

        [DefaultValue(0)]
        public int ProgressValue
        {
            get
            {
                return _ProgressValue;
            }
            // A value of 0 hides the progress display and stores nothing else. Any other value
            // first clears the indeterminate mode, which sets no progress. The stored state is
            // then reapplied, and only then is the value sent. For example, 40 with TotalValue 100
            // shows 40% in the stored state.
            set
            {
                _ProgressValue = value;
                if (_taskBar != null)
                {
                    if (value == 0)
                    {
                        _taskBar.SetProgressState(_handle, TBPFLAG.TBPF_NOPROGRESS);
                        return;
                    }
                    ProgressIndeterminate = false;
                    ProgressbarState = _ProgressbarState;
                    _taskBar.SetProgressValue(_handle, (ulong)value, TotalValue);
                }
            }
        }

        [DefaultValue(ProgressState.Normal)]
        public ProgressState ProgressbarState
        {
            get
            {
                return _ProgressbarState;
            }
            // The value is stored even before Init, so a later ProgressValue call can apply it.
            set
            {
                _ProgressbarState = value;
                if (_taskBar != null)
                {
                    switch (value)
                    {
                        case ProgressState.Normal: _taskBar.SetProgressState(_handle, TBPFLAG.TBPF_NORMAL); break;
                        case ProgressState.Error: _taskBar.SetProgressState(_handle, TBPFLAG.TBPF_ERROR); break;
                        case ProgressState.Paused: _taskBar.SetProgressState(_handle, TBPFLAG.TBPF_PAUSED); break;
                    }
                }
            }
        }

        [DefaultValue(100)]
        public ulong TotalValue { get; set; }

        delegate int Win32WndProc(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Reapplying the progress properties on the creation message pushes any values set before
        /// the taskbar button existed. That message returns 0 without reaching the old procedure.
        /// </summary>
        private int MyWndProc(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam)
        {

            if (Msg == _wmTBC)
            {
                _IsToolbarCreated = true;
                if(ProgressValue > 0)
                    ProgressValue = ProgressValue;
                if(ProgressIndeterminate)
                    ProgressIndeterminate = ProgressIndeterminate;
                if (ToolbarCreated != null)
                {
                    ToolbarCreated(this, System.EventArgs.Empty);
                }
                return 0;
            }
            else if (Msg == (int)Win32Const.WM_COMMAND && (((int)wParam)) >> 16 == (int)THBN_MSG.THBN_CLICKED)
            {
                // The low 16 bits carry the button id, which AddButtonsToToolbar set to the
                // button's position. A low word of 2 therefore raises the event with
                // ThumbnailButtons[2] as sender.
                int index = ((int)wParam) & 0xFFFF;
                if (ThumbnailButtonClicked != null)
                {
                    ThumbnailButtonClicked(ThumbnailButtons[index], System.EventArgs.Empty);
                }
            }
            // if we don't send the message to the standard wnd proc
            // the minimize and close buttons don't work anymore
            return CallWindowProc(_oldWndProc, hWnd, Msg, wParam, lParam);
        }

        /// <summary>
        /// ReleaseComObject returns the remaining reference count. A positive count triggers a
        /// final release so no references stay held.
        /// </summary>
        void Dispose(bool disposing)
        {
            if (_taskBar != null)
            {
                if (Marshal.ReleaseComObject(_taskBar) > 0)
                {
                    Marshal.FinalReleaseComObject(_taskBar);
                }
                _taskBar = null;
            }
            base.Dispose(true);
        }
        new public  void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        ~TaskBarManager()
        {
            Dispose(false);
        }

        #region Events
        public event System.EventHandler ToolbarCreated;

        public event System.EventHandler ThumbnailButtonClicked;
        #endregion

        public enum ProgressState
        {
            Normal,
            Error,
            Paused
        }
    }


    /// <summary>
    /// Plain settings holder for one thumbnail button. Every setter raises PropertyChanged, which
    /// the owning collection uses to resend the toolbar.
    /// </summary>
    public class ThumbnailButton : System.ComponentModel.INotifyPropertyChanged
    {
        string _Tooltip;
        Icon _Icon;

        /// <summary>
        /// Buttons start enabled and visible.
        /// </summary>
        bool _Enabled = true;
        bool _Visible = true;

        public ThumbnailButton()
        {
        }

        public ThumbnailButton(string tooltip, Icon icon)
        {
            Tooltip = tooltip;
            Icon = icon;
        }

        public string Tooltip 
        {
            get
            {
                return _Tooltip;
            }
            set
            {
                _Tooltip = value;
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Tooltip"));
            }
        }
        public  Icon Icon
        {
            get
            {
                return _Icon;
            }
            set
            {
                _Icon = value;
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Icon"));
            }
        }

        [DefaultValue(true)]
        public   bool Enabled
        {
            get
            {
                return _Enabled;
            }
            set
            {
                _Enabled = value;
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Enabled"));
            }
        }

        [DefaultValue(true)]
        public  bool Visible
        {
            get
            {
                return _Visible;
            }
            set
            {
                _Visible = value;
                if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs("Visible"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    internal struct RECT
    {
        /// <summary>
        /// The four edges as ints, in left, top, right, bottom order.
        /// </summary>
        public int left, top, right, bottom;

        public RECT(int left, int top, int right, int bottom)
        {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
        }
    }

    /// <summary>
    /// Holds the thumbnail buttons in order. Once they are sent to the taskbar, the set is fixed,
    /// and only property changes are pushed afterwards.
    /// </summary>
    public class ThumbnailButtonCollection : System.Collections.CollectionBase
    {
        TaskBarManager _manager;
        bool _buttonsCreated;
        ITaskbarList3 _taskBar;

        public int Count
        {
            get
            {
                return List.Count;
            }
        }

        // Type-safe indexer.
        public ThumbnailButton this[int index]
        {
            get
            {
                return List[index] as ThumbnailButton;
            }
        }

        /// <summary>
        /// Called from TaskBarManager.Init. Until then the manager and COM object are null, and
        /// AddButtonsToToolbar refuses to run.
        /// </summary>
        internal void Init(TaskBarManager manager, ITaskbarList3 taskBar)
        {
            _manager = manager;
            _taskBar = taskBar;
        }

        public void Add(ThumbnailButton button)
        {
            // After the buttons are sent, their number and order are fixed, because ids are
            // positions.
            if (_buttonsCreated)
            {
                throw new System.ArgumentException("Buttons are created already. You can only add buttons bevore calling AddButtonsToToolbar");
            }
            List.Add(button);
            button.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(button_PropertyChanged);
        }
		
        private void button_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_buttonsCreated)
            {
                UpdateToolbarButtons();
            }
        }

        /// <summary>
        /// Requires Init and the toolbar-created message first. With zero buttons nothing is sent
        /// and the collection stays open for Add.
        /// </summary>
        public void AddButtonsToToolbar()
        {
            if (_manager == null || _manager.Handle == IntPtr.Zero)
            {
                throw new System.ArgumentException("TaskBarManager isn't initialized. Please call Init() in the constructor of your window class");
            }
            if (!_manager.IsToolbarCreated)
            {
                throw new System.ArgumentException("Toolbar isn't created, yet. Please call this method after the toolbar is completly initialized. You can use the event ToolbarCreated");
            }
            THUMBBUTTON[] buttons = new THUMBBUTTON[Count];
            for (int i = 0; i < Count; i++)
            {
                buttons[i].dwMask = THBMASK.THB_FLAGS | THBMASK.THB_TOOLTIP | THBMASK.THB_ICON;
                // The id equals the list index so a click's low word maps back through the
                // indexer.
                buttons[i].iId = (uint)i;
                if (this[i].Icon != null)
                {
                    buttons[i].hIcon = this[i].Icon.Handle;
                }
                buttons[i].szTip = this[i].Tooltip;
                // THBF_ENABLED is the base flag. Disabled and hidden are added on top of it.
                THBFLAGS flags = THBFLAGS.THBF_ENABLED;
                if (!this[i].Enabled)
                {
                    flags |= THBFLAGS.THBF_DISABLED;
                }
                if (!this[i].Visible)
                {
                    flags |= THBFLAGS.THBF_HIDDEN;
                }
                buttons[i].dwFlags = flags;
            }
            if (Count > 0)
            {
                _taskBar.ThumbBarAddButtons(_manager.Handle, (uint)Count, buttons);
                _buttonsCreated = true;
            }
        }

        /// <summary>
        /// Rebuilds and resends the whole button array on every property change, with the same ids
        /// and flags as the first send.
        /// </summary>
        private void UpdateToolbarButtons()
        {
            if (!_buttonsCreated)
            {
                throw new System.ArgumentException("Call AddButtonsToToolbar before");
            }
            THUMBBUTTON[] buttons = new THUMBBUTTON[Count];
            for (int i = 0; i < Count; i++)
            {
                buttons[i].dwMask = THBMASK.THB_FLAGS | THBMASK.THB_TOOLTIP | THBMASK.THB_ICON;
                buttons[i].iId = (uint)i;
                if (this[i].Icon != null)
                {
                    buttons[i].hIcon = this[i].Icon.Handle;
                }
                buttons[i].szTip = this[i].Tooltip;
                THBFLAGS flags = THBFLAGS.THBF_ENABLED;
                if (!this[i].Enabled)
                {
                    flags |= THBFLAGS.THBF_DISABLED;
                }
                if (!this[i].Visible)
                {
                    flags |= THBFLAGS.THBF_HIDDEN;
                }
                buttons[i].dwFlags = flags;
            }
            if (Count > 0)
            {
                _taskBar.ThumbBarUpdateButtons(_manager.Handle, (uint)Count, buttons);
            }
        }
    }
}
