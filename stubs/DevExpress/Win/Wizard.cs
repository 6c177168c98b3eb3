// Stand-in for DevExpress WinForms (not served): DevExpress.XtraWizard (a wizard of pages with Back/Next/Finish/Cancel buttons).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    public enum WizardStyle { Wizard97, WizardAero }

    public class BaseWizardPage : Panel
    {
        public BaseWizardPage() { Dock = DockStyle.Fill; Visible = false; }
        public bool AllowNext { get; set; } = true;
        public bool AllowBack { get; set; } = true;
        public bool AllowFinish { get; set; } = true;
        public bool AllowCancel { get; set; } = true;
        /// <summary>
        /// DescriptionText is only stored and is shown nowhere in this stub, unlike DevExpress,
        /// which draws it in the page header under the page title.
        /// </summary>
        public string DescriptionText { get; set; }
        public event WizardPageValidatingEventHandler PageValidating;
        public event WizardPageInitEventHandler PageInit;
        public event EventHandler PageCommit;
        internal bool Validate(Direction d) { var e = new WizardPageValidatingEventArgs(d); PageValidating?.Invoke(this, e); return e.Valid; }
        internal void Init() => PageInit?.Invoke(this, new WizardPageInitEventArgs());
        internal void Commit() => PageCommit?.Invoke(this, EventArgs.Empty);
    }
    public class WizardPage : BaseWizardPage { }
    public class WelcomeWizardPage : BaseWizardPage { public string IntroductionText { get; set; } public string ProceedText { get; set; } }
    public class CompletionWizardPage : BaseWizardPage { public string FinishText { get; set; } public string ProceedText { get; set; } }

    public enum Direction { Forward, Backward }
    public class WizardPageValidatingEventArgs : EventArgs
    {
        public WizardPageValidatingEventArgs(Direction direction) { Direction = direction; }
        public Direction Direction { get; }
        public bool Valid { get; set; } = true;
        /// <summary>
        /// ErrorText is never read in this stub, so a page marked invalid shows no message;
        /// DevExpress shows this text to the user when Valid is false.
        /// </summary>
        public string ErrorText { get; set; }
    }
    public delegate void WizardPageValidatingEventHandler(object sender, WizardPageValidatingEventArgs e);
    public class WizardPageInitEventArgs : EventArgs { }
    public delegate void WizardPageInitEventHandler(object sender, WizardPageInitEventArgs e);

    public class WizardCommandButtonClickEventArgs : EventArgs
    {
        public WizardCommandButtonClickEventArgs(BaseWizardPage page) { Page = page; }
        public BaseWizardPage Page { get; }
        public bool Handled { get; set; }
    }
    public delegate void WizardCommandButtonClickEventHandler(object sender, WizardCommandButtonClickEventArgs e);

    public class WizardPageChangingEventArgs : CancelEventArgs
    {
        public WizardPageChangingEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction) { PrevPage = prevPage; Page = page; Direction = direction; }
        public BaseWizardPage PrevPage { get; }
        public BaseWizardPage Page { get; set; }
        public Direction Direction { get; }
    }
    public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);
    public class WizardPageChangedEventArgs : EventArgs
    {
        public WizardPageChangedEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction) { PrevPage = prevPage; Page = page; Direction = direction; }
        public BaseWizardPage PrevPage { get; }
        public BaseWizardPage Page { get; }
        public Direction Direction { get; }
    }
    public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);

    public class WizardPageCollection : List<BaseWizardPage>
    {
        readonly WizardControl owner;
        internal WizardPageCollection(WizardControl owner) { this.owner = owner; }
        public void AddRange(BaseWizardPage[] pages) { foreach (var p in pages) Add(p); }
        /// <summary>A page already held (added with the wizard's Controls) moves to the end: each page is held once, in the order of Pages.</summary>
        public new void Add(BaseWizardPage page) { Remove(page); base.Add(page); owner.OnPageAdded(page); }
    }

    /// <summary>Shows one page at a time; Back/Next walk Pages (SetNextPage overrides the next one), Finish/Cancel end it.</summary>
    public class WizardControl : Control, ISupportInitialize
    {
        readonly Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
        readonly Button back = new Button { Text = "< Back", Width = 80 }, next = new Button { Text = "Next >", Width = 80 }, cancel = new Button { Text = "Cancel", Width = 80 };
        readonly Stack<BaseWizardPage> history = new Stack<BaseWizardPage>();
        BaseWizardPage selected, nextOverride;
        public WizardControl()
        {
            Pages = new WizardPageCollection(this);
            Dock = DockStyle.Fill;
            buttons.Controls.AddRange(new Control[] { back, next, cancel });
            buttons.Resize += (s, e) => { cancel.Location = new Point(buttons.Width - 90, 6); next.Location = new Point(buttons.Width - 180, 6); back.Location = new Point(buttons.Width - 265, 6); };
            Controls.Add(buttons);
            back.Click += (s, e) => GoBack();
            next.Click += (s, e) => { if (IsLast) Finish(); else GoNext(); };
            cancel.Click += (s, e) => { var a = new CancelEventArgs(); CancelClick?.Invoke(this, a); if (!a.Cancel) FindForm()?.Close(); };
        }
        public WizardPageCollection Pages { get; }
        /// <summary>
        /// WizardStyle is only stored; this stub draws the same layout for either value, unlike
        /// DevExpress, where it switches between the Wizard97 and Aero looks.
        /// </summary>
        public WizardStyle WizardStyle { get; set; }
        public Image Image { get; set; }
        public string NextText { get => next.Text; set => next.Text = value; }
        public string PreviousText { get => back.Text; set => back.Text = value; }
        public string CancelText { get => cancel.Text; set => cancel.Text = value; }
        public string FinishText { get; set; } = "Finish";
        public event WizardCommandButtonClickEventHandler NextClick;
        public event WizardCommandButtonClickEventHandler PrevClick;
        public event CancelEventHandler FinishClick;
        public event CancelEventHandler CancelClick;
        public event WizardPageChangingEventHandler SelectedPageChanging;
        public event WizardPageChangedEventHandler SelectedPageChanged;

        public BaseWizardPage SelectedPage { get => selected; set => Show(value, Direction.Forward); }
        public int SelectedPageIndex { get => Pages.IndexOf(selected); set { if (value >= 0 && value < Pages.Count) SelectedPage = Pages[value]; } }
        bool IsLast => selected != null && (selected is CompletionWizardPage || Pages.IndexOf(selected) == Pages.Count - 1) && nextOverride == null;
        internal void OnPageAdded(BaseWizardPage page)
        {
            if (!Controls.Contains(page)) Controls.Add(page);
            if (selected == null) Show(page, Direction.Forward);
        }
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is BaseWizardPage p) { p.Visible = p == selected; if (!Pages.Contains(p)) Pages.Add(p); }
            buttons.SendToBack();
        }
        /// <summary>Goes to the next page (without raising NextClick).</summary>
        public void SetNextPage() => Move(true);
        /// <summary>Goes back to the previous page (without raising PrevClick).</summary>
        public void SetPreviousPage() => Move(false);
        void Move(bool forward)
        {
            if (selected == null) return;
            if (!forward) { if (history.Count > 0) Show(history.Pop(), Direction.Backward); return; }
            var target = nextOverride ?? Pages.ElementAtOrDefault(Pages.IndexOf(selected) + 1);
            if (target == null) return;
            selected.Commit();
            history.Push(selected);
            Show(target, Direction.Forward);
        }
        void Show(BaseWizardPage page, Direction d)
        {
            if (page == null || page == selected) return;
            var e = new WizardPageChangingEventArgs(selected, page, d);
            SelectedPageChanging?.Invoke(this, e);
            if (e.Cancel) return;
            var prev = selected;
            if (prev != null) prev.Visible = false;
            selected = e.Page;
            nextOverride = null;
            selected.Visible = true;
            selected.BringToFront();
            selected.Init();
            UpdateButtons();
            SelectedPageChanged?.Invoke(this, new WizardPageChangedEventArgs(prev, selected, d));
        }
        void UpdateButtons()
        {
            back.Enabled = history.Count > 0 && (selected?.AllowBack ?? false);
            // Every button update sets the Next button back to "Next >", so a NextText set earlier
            // lasts only until the page or its state changes, unlike DevExpress, which keeps the
            // NextText given.
            next.Text = IsLast ? FinishText : "Next >";
            next.Enabled = selected == null || (IsLast ? selected.AllowFinish : selected.AllowNext);
            cancel.Enabled = selected?.AllowCancel ?? true;
        }
        public void GoNext()
        {
            if (selected == null) return;
            var e = new WizardCommandButtonClickEventArgs(selected);
            NextClick?.Invoke(this, e);
            if (e.Handled || !selected.Validate(Direction.Forward)) { UpdateButtons(); return; }
            Move(true);
        }
        public void GoBack()
        {
            if (selected == null || history.Count == 0) return;
            var e = new WizardCommandButtonClickEventArgs(selected);
            PrevClick?.Invoke(this, e);
            if (e.Handled) return;
            Show(history.Pop(), Direction.Backward);
        }
        void Finish()
        {
            if (selected != null && !selected.Validate(Direction.Forward)) return;
            var e = new CancelEventArgs();
            FinishClick?.Invoke(this, e);
            if (e.Cancel) return;
            var form = FindForm();
            if (form != null) { if (form.Modal) form.DialogResult = DialogResult.OK; else form.Close(); }
        }
        public void BeginInit() { }
        public void EndInit() => UpdateButtons();
    }
}
