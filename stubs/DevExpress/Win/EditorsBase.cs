// Stand-in for DevExpress WinForms (not served): DevExpress.XtraEditors base controls (BaseEdit and the hosted Windows Forms editor).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight, LeftTopCenter, RightTopCenter }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum DropDownArrowStyle { Default, Hide, Show, SplitButton }
    public enum ScrollUIMode { Default, Desktop, Touch, Fluent }
    public enum NavigatorButtonsTextLocation { None, Center, Begin, End }
    public enum ScrollVisibility { Auto, Always, Never, Touch }
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }
    public enum SplitCollapsePanel { None, Panel1, Panel2 }
    public enum SplitFixedPanel { None, Panel1, Panel2 }
    public enum LineOrientation { Default, Horizontal, Vertical }
    public enum LabelLineLocation { Default, Top, Center, Bottom, Left, Right }

    public interface IStyleController { AppearanceObject Appearance { get; } }

    /// <summary>Shared appearance settings the designer points editors at.</summary>
    public class StyleController : Component, IStyleController
    {
        public StyleController() { }
        public StyleController(IContainer container) { container?.Add(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public BorderStyles BorderStyle { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    internal static class Tips
    {
        static ToolTip tip;
        public static void Set(Control c, string text) { (tip ?? (tip = new ToolTip())).SetToolTip(c, text); }
    }

    /// <summary>Control with DevExpress appearance, tool tip and look-and-feel settings.</summary>
    public class BaseControl : Control
    {
        string toolTip; ToolTipController toolTipController; IStyleController styleController;
        public BaseControl()
        {
            Appearance.Changed += (s, e) => ApplyAppearance();
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public IStyleController StyleController { get => styleController; set { styleController = value; ApplyAppearance(); } }
        public string ToolTip { get => toolTip; set { toolTip = value; Tips.Set(this, value); } }
        /// <summary>
        /// ToolTipTitle, ToolTipIconType and AllowHtmlTextInToolTip are only stored in this stub
        /// and change nothing on screen, unlike DevExpress, where the title and icon appear in the
        /// tool tip and HTML tags in it can be rendered.
        /// </summary>
        public string ToolTipTitle { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        SuperToolTip superTip;
        /// <summary>
        /// The super tip becomes one line of plain text in a Windows Forms tool tip in this stub,
        /// unlike DevExpress, which draws the super tip's separate items.
        /// </summary>
        public SuperToolTip SuperTip { get => superTip; set { superTip = value; Tips.Set(this, value?.ToString()); } }
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
        public ToolTipController ToolTipController { get => toolTipController; set { toolTipController = value; value?.Serve(this); } }
        protected virtual void ApplyAppearance() { }
    }

    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }

    /// <summary>
    /// An editor: keeps EditValue and its RepositoryItem settings and shows them in a hosted Windows Forms control
    /// (the Inner control) that fills it.
    /// </summary>
    public class BaseEdit : BaseControl
    {
        readonly RepositoryItem properties;
        object editValue;
        string errorText;
        static ErrorProvider errorProvider;
        protected bool Syncing;

        public BaseEdit()
        {
            // The editor itself takes focus only to hand it to the inner control; Tab stops at the inner control.
            base.TabStop = false;
            properties = CreateRepositoryItem();
            properties.OwnerEdit = this;
            properties.PropertiesChanged += (s, e) => { if (!IsDisposed) OnPropertiesChanged(); };
            properties.Appearance.Changed += (s, e) => ApplyAppearance();
            Inner = CreateInnerControl();
            if (Inner != null)
            {
                Inner.Dock = DockStyle.Fill;
                Controls.Add(Inner);
                Inner.KeyDown += (s, e) => OnKeyDown(e);
                Inner.KeyUp += (s, e) => OnKeyUp(e);
                Inner.KeyPress += (s, e) => OnKeyPress(e);
                Inner.PreviewKeyDown += (s, e) => OnPreviewKeyDown(e);
                Inner.Click += (s, e) => OnClick(e);
                Inner.DoubleClick += (s, e) => OnDoubleClick(e);
                Inner.MouseDown += (s, e) => OnMouseDown(Translate(e));
                Inner.MouseUp += (s, e) => OnMouseUp(Translate(e));
                Inner.MouseMove += (s, e) => OnMouseMove(Translate(e));
                Inner.MouseClick += (s, e) => OnMouseClick(Translate(e));
                Inner.MouseDoubleClick += (s, e) => OnMouseDoubleClick(Translate(e));
                Inner.MouseEnter += (s, e) => OnMouseEnter(e);
                Inner.MouseLeave += (s, e) => OnMouseLeave(e);
            }
            Size = DefaultEditSize;
        }

        MouseEventArgs Translate(MouseEventArgs e) => new MouseEventArgs(e.Button, e.Clicks, e.X + Inner.Left, e.Y + Inner.Top, e.Delta);
        protected virtual Size DefaultEditSize => new Size(100, 20);
        protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItem();
        protected virtual Control CreateInnerControl() => null;

        /// <summary>The Windows Forms control that shows the value.</summary>
        [Browsable(false)] public Control Inner { get; }
        public RepositoryItem Properties => properties;
        public virtual string EditorTypeName => properties.EditorTypeName;

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler Modified;
        public event CustomDisplayTextEventHandler CustomDisplayText { add => properties.CustomDisplayText += value; remove => properties.CustomDisplayText -= value; }

        [Bindable(true)]
        public virtual object EditValue { get => editValue; set => SetEditValue(value, true); }
        public object OldEditValue { get; private set; }
        bool settingFromBinding;
        public bool IsModified { get; set; }

        /// <summary>Sets the value: EditValueChanging (may cancel), then display, then EditValueChanged.</summary>
        protected bool SetEditValue(object value, bool updateDisplay)
        {
            // Mono's binding shows a null source value as DBNull and, unlike .NET's, takes the change back at once (as
            // DBNull, which a typed property refuses): the value is kept as null and no binding hears of its own change.
            bool bindingSetsNull = value is DBNull;
            if (bindingSetsNull) value = null;
            if (Equals(editValue, value)) { if (updateDisplay) UpdateDisplay(); return false; }
            var e = new ChangingEventArgs(editValue, value);
            OnEditValueChanging(e);
            if (e.Cancel) { UpdateDisplay(); return false; }
            OldEditValue = editValue;
            editValue = e.NewValue;
            if (updateDisplay || !Equals(e.NewValue, value)) UpdateDisplay();
            IsModified = true;
            settingFromBinding = bindingSetsNull;
            try { OnEditValueChanged(); } finally { settingFromBinding = false; }
            return true;
        }
        protected virtual void OnEditValueChanging(ChangingEventArgs e) { properties.RaiseEditValueChanging(this, e); EditValueChanging?.Invoke(this, e); }
        protected virtual void OnEditValueChanged()
        {
            properties.RaiseEditValueChanged(this);
            foreach (EventHandler handler in EditValueChanged?.GetInvocationList() ?? new Delegate[0])
                if (!(settingFromBinding && handler.Target is Binding)) handler(this, EventArgs.Empty);
            Modified?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Shows EditValue in the inner control.</summary>
        protected void UpdateDisplay()
        {
            if (Syncing) return;
            Syncing = true;
            try { ShowValue(); } finally { Syncing = false; }
        }
        protected virtual void ShowValue() { }
        protected virtual void OnPropertiesChanged() { ApplyAppearance(); UpdateDisplay(); }

        protected override void ApplyAppearance()
        {
            if (Inner == null) return;
            (StyleController?.Appearance)?.ApplyTo(Inner);
            properties.Appearance.ApplyTo(Inner);
            Appearance.ApplyTo(Inner);
        }

        public virtual string GetDisplayText() => properties.GetDisplayText(EditValue);
        public string DisplayText => Inner?.Text ?? GetDisplayText();
        public override string Text { get => Inner != null ? Inner.Text : base.Text; set { if (Inner != null) Inner.Text = value; else base.Text = value; } }

        public string ErrorText
        {
            get => errorText;
            set { errorText = value; (errorProvider ?? (errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink })).SetError(this, value ?? ""); }
        }
        /// <summary>
        /// ErrorImage and ErrorIconAlignment are stored, but the shared ErrorProvider never reads
        /// them, unlike DevExpress, which uses them for the error icon's image and position.
        /// </summary>
        public Image ErrorImage { get; set; }
        public ErrorIconAlignment ErrorIconAlignment { get; set; }
        public bool IsEditorActive => ContainsFocus;
        public bool InplaceType => false;
        /// <summary>
        /// AutoSizeInLayoutControl, EnterMoveNextControl and CausesValidationOnEnter are only
        /// stored in this stub; in DevExpress, EnterMoveNextControl makes the Enter key move focus
        /// to the next control.
        /// </summary>
        public bool AutoSizeInLayoutControl { get; set; }
        public bool EnterMoveNextControl { get; set; }
        public bool CausesValidationOnEnter { get; set; }
        public Controls.BorderStyles BorderStyle { get => properties.BorderStyle; set => properties.BorderStyle = value; }
        public bool ReadOnly { get => properties.ReadOnly; set => properties.ReadOnly = value; }
        public DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }

        public new bool Focus() => Inner != null ? Inner.Focus() : base.Focus();
        public new bool TabStop { get => Inner?.TabStop ?? base.TabStop; set { if (Inner != null) Inner.TabStop = value; else base.TabStop = value; } }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (Inner != null && Inner.CanFocus) Inner.Focus(); }
        public override bool Focused => ContainsFocus;
        protected override void Select(bool directed, bool forward) { if (Inner != null) Inner.Select(); else base.Select(directed, forward); }

        public bool DoValidate()
        {
            var e = new CancelEventArgs();
            OnValidating(e);
            if (!e.Cancel) OnValidated(EventArgs.Empty);
            return !e.Cancel;
        }
        public virtual void Reset() => EditValue = null;
        public virtual void SelectAll() { (Inner as TextBoxBase)?.SelectAll(); }
        /// <summary>
        /// Does nothing in this stub, unlike DevExpress, where SendKey passes the key to the editor
        /// as if it had been typed.
        /// </summary>
        public void SendKey(Keys key) { }
    }
}
