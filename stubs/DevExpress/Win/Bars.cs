// Stand-in for DevExpress WinForms (not served): DevExpress.XtraBars (bar manager, bars shown as ToolStrips, popup menus), Alerter and ToastNotifications.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    [Flags] public enum BarLinkUserDefines { None = 0, Caption = 1, Glyph = 2, PaintStyle = 4, Width = 8, KeyTip = 16, UserPaintStyle = 32 }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, object link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public object Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemImageOptions : DevExpress.XtraEditors.ImageOptionsBase { }

    public class BarItem : Component
    {
        string caption = ""; bool enabled = true; BarItemVisibility visibility;
        public event EventHandler Changed;
        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
        public BarItem() { ImageOptions.Changed += (s, e) => OnChanged(); }
        public string Name { get; set; }
        public int Id { get; set; }
        public string Caption { get => caption; set { caption = value; OnChanged(); } }
        public bool Enabled { get => enabled; set { enabled = value; OnChanged(); } }
        public BarItemVisibility Visibility { get => visibility; set { visibility = value; OnChanged(); } }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public Image Glyph { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public string Hint { get; set; }
        public object Tag { get; set; }
        public BarManager Manager { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public DevExpress.Utils.SuperToolTip SuperTip { get; set; }
        public event ItemClickEventHandler ItemClick;
        public void PerformClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this, null));
        internal virtual ToolStripItem CreateToolStripItem()
        {
            var b = new ToolStripButton(Caption, ImageOptions.Image) { Enabled = Enabled, ToolTipText = Hint, Visible = Visibility != BarItemVisibility.Never };
            b.Click += (s, e) => PerformClick();
            Changed += (s, e) => { b.Text = Caption; b.Image = ImageOptions.Image; b.Enabled = Enabled; b.Visible = Visibility != BarItemVisibility.Never; };
            return b;
        }
    }
    public class BarButtonItem : BarItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { Manager = manager; Caption = caption; }
        public BarButtonStyle ButtonStyle { get; set; }
        /// <summary>
        /// In this stub, ButtonStyle Check and CheckDropDown change nothing: no click flips Down,
        /// and the ToolStripButton never shows a checked state. In DevExpress, clicking a
        /// check-style button toggles Down.
        /// </summary>
        public bool Down { get; set; }
    }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public class BarStaticItem : BarItem
    {
        internal override ToolStripItem CreateToolStripItem()
        {
            var l = new ToolStripLabel(Caption, ImageOptions.Image);
            Changed += (s, e) => { l.Text = Caption; l.Image = ImageOptions.Image; };
            return l;
        }
    }
    /// <summary>An editor on a bar: a hosted editor that takes its settings from Edit.</summary>
    public class BarEditItem : BarItem
    {
        BaseEdit editor; object editValue; RepositoryItem edit;
        public RepositoryItem Edit { get => edit; set { edit = value; } }
        public int EditWidth { get; set; } = 100;
        public event EventHandler EditValueChanged;
        public object EditValue
        {
            get => editor != null ? editor.EditValue : editValue;
            set { editValue = value; if (editor != null) editor.EditValue = value; else EditValueChanged?.Invoke(this, EventArgs.Empty); }
        }
        internal override ToolStripItem CreateToolStripItem()
        {
            editor = edit?.CreateEditor() ?? new TextEdit();
            editor.Properties.Assign(edit);
            if (edit != null) edit.PropertiesChanged += (s, e) => editor.Properties.Assign(edit);
            editor.Width = EditWidth;
            editor.EditValue = editValue;
            editor.EditValueChanged += (s, e) => { editValue = editor.EditValue; EditValueChanged?.Invoke(this, EventArgs.Empty); };
            return new ToolStripControlHost(editor) { AutoSize = false, Width = EditWidth, ToolTipText = Caption };
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public LinkPersistInfo(BarItem item, bool beginGroup) : this(item) { BeginGroup = beginGroup; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item) { UserDefine = userDefine; UserPaintStyle = paintStyle; }
        /// <summary>
        /// This stub keeps only the item, group start, visibility, user define, caption and paint
        /// style. The mostRecentlyUsed, width, userGlyph, keyTip and dropDownKeyTip arguments are
        /// dropped, while DevExpress keeps them on the link.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string userCaption, bool beginGroup, bool mostRecentlyUsed, bool visible, int width, Image userGlyph, BarItemPaintStyle paintStyle, string keyTip, string dropDownKeyTip)
            : this(item, beginGroup) { UserDefine = userDefine; UserCaption = userCaption; Visible = visible; UserPaintStyle = paintStyle; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
        public bool Visible { get; } = true;
        public BarLinkUserDefines UserDefine { get; }
        public string UserCaption { get; }
        public BarItemPaintStyle UserPaintStyle { get; }
    }
    public class LinksInfo : List<LinkPersistInfo>
    {
        public event EventHandler Changed;
        public void AddRange(LinkPersistInfo[] links) { base.AddRange(links); Changed?.Invoke(this, EventArgs.Empty); }
        public new void Add(LinkPersistInfo link) { base.Add(link); Changed?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>
    /// Bar never reads any of these options here, so UseWholeRow, MultiLine and the border and
    /// close settings have no effect. DevExpress applies them to the bar's layout and look.
    /// </summary>
    public class OptionsBar
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; } = true;
        public bool UseWholeRow { get; set; }
        public bool DrawBorder { get; set; } = true;
        public bool MultiLine { get; set; }
    }

    /// <summary>A bar: a ToolStrip with a button per link, placed in its manager's dock control or its standalone dock control.</summary>
    public class Bar
    {
        readonly ToolStrip strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = System.Windows.Forms.DockStyle.Top };
        BarDockStyle dockStyle; StandaloneBarDockControl standalone; BarManager manager;
        public Bar() { LinksPersistInfo.Changed += (s, e) => Build(); }
        public Bar(BarManager manager) : this() { Manager = manager; }
        public Bar(BarManager manager, string name) : this(manager) { BarName = name; }
        public string BarName { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// DockCol and DockRow are stored only. Bars land in their dock control in the order Place
        /// runs, whereas DevExpress orders them by row and column.
        /// </summary>
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarManager Manager { get => manager; set { manager = value; Place(); } }
        public BarDockStyle DockStyle { get => dockStyle; set { dockStyle = value; Place(); } }
        public StandaloneBarDockControl StandaloneBarDockControl { get => standalone; set { standalone = value; Place(); } }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public OptionsBar OptionsBar { get; } = new OptionsBar();
        public bool Visible { get => strip.Visible; set => strip.Visible = value; }
        public ToolStrip ToolStrip => strip;
        public void AddItem(BarItem item) => LinksPersistInfo.Add(new LinkPersistInfo(item));
        internal void Build()
        {
            strip.Items.Clear();
            foreach (var link in LinksPersistInfo)
            {
                if (link.Item == null || !link.Visible) continue;
                if (link.BeginGroup && strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                var ti = link.Item.CreateToolStripItem();
                if (!string.IsNullOrEmpty(link.UserCaption)) ti.Text = link.UserCaption;
                if (ti is ToolStripButton && link.Item.ImageOptions.Image != null) ti.DisplayStyle = link.UserPaintStyle == BarItemPaintStyle.CaptionGlyph ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
                strip.Items.Add(ti);
            }
        }
        internal void Place()
        {
            Control target = dockStyle == BarDockStyle.Standalone ? standalone : manager?.DockControls.FirstOrDefault(d => !(d is StandaloneBarDockControl) && d.Dock == ToDock(dockStyle));
            if (target == null || strip.Parent == target) return;
            strip.Parent?.Controls.Remove(strip);
            target.Controls.Add(strip);
            target.Height = Math.Max(target.Height, strip.Height);
        }
        static DockStyle ToDock(BarDockStyle s) => s == BarDockStyle.Top ? System.Windows.Forms.DockStyle.Top : s == BarDockStyle.Bottom ? System.Windows.Forms.DockStyle.Bottom : s == BarDockStyle.Left ? System.Windows.Forms.DockStyle.Left : s == BarDockStyle.Right ? System.Windows.Forms.DockStyle.Right : System.Windows.Forms.DockStyle.None;
    }

    public class BarDockControl : Panel
    {
        public BarDockControl() { AutoSize = true; AutoSizeMode = AutoSizeMode.GrowAndShrink; }
        public BarManager Manager { get; set; }
    }
    public class StandaloneBarDockControl : BarDockControl { }

    public class BarsCollection : List<Bar> { public void AddRange(Bar[] bars) => base.AddRange(bars); }
    public class BarItemsCollection : List<BarItem> { public void AddRange(BarItem[] items) => base.AddRange(items); }
    public class BarDockControlsCollection : List<BarDockControl> { }

    public class BarManager : Component, ISupportInitialize, DevExpress.Utils.Menu.IDXMenuManager
    {
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }
        public BarsCollection Bars { get; } = new BarsCollection();
        public BarItemsCollection Items { get; } = new BarItemsCollection();
        public BarDockControlsCollection DockControls { get; } = new BarDockControlsCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public Control Form { get; set; }
        public int MaxItemId { get; set; }
        public bool AllowCustomization { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;
        public object Images { get; set; }
        public DevExpress.Utils.ToolTipController ToolTipController { get; set; }
        public event ItemClickEventHandler ItemClick;
        public void BeginInit() { }
        public void EndInit()
        {
            foreach (var b in Bars) { if (b.Manager == null) b.Manager = this; b.Place(); b.Build(); }
            foreach (var i in Items) { i.Manager = this; i.ItemClick -= Forward; i.ItemClick += Forward; }
        }
        void Forward(object sender, ItemClickEventArgs e) => ItemClick?.Invoke(this, e);
    }

    /// <summary>A context menu built from its links.</summary>
    public class PopupMenu : Component, IDXDropDownControl, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { } void ISupportInitialize.EndInit() { }
        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }
        public PopupMenu(BarManager manager) { Manager = manager; }
        public string Name { get; set; }
        public BarManager Manager { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public void AddItem(BarItem item) => LinksPersistInfo.Add(new LinkPersistInfo(item));
        public void AddItems(BarItem[] items) => LinksPersistInfo.AddRange(items.Select(i => new LinkPersistInfo(i)).ToArray());
        public void ClearLinks() => LinksPersistInfo.Clear();
        public event CancelEventHandler BeforePopup;
        public event EventHandler CloseUp;
        ContextMenuStrip Build()
        {
            var menu = new ContextMenuStrip();
            foreach (var link in LinksPersistInfo)
            {
                var item = link.Item;
                if (item == null || item.Visibility == BarItemVisibility.Never) continue;
                if (link.BeginGroup && menu.Items.Count > 0) menu.Items.Add(new ToolStripSeparator());
                var mi = new ToolStripMenuItem(item.Caption, item.ImageOptions.Image) { Enabled = item.Enabled };
                mi.Click += (s, e) => item.PerformClick();
                menu.Items.Add(mi);
            }
            menu.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            return menu;
        }
        public void ShowPopup(Point screenPoint)
        {
            var e = new CancelEventArgs(); BeforePopup?.Invoke(this, e);
            if (!e.Cancel) Build().Show(screenPoint);
        }
        public void ShowPopup(BarManager manager, Point screenPoint) => ShowPopup(screenPoint);
        public void Show(DevExpress.Utils.Menu.IDXMenuManager manager, Control control, Point pos) => ShowPopup(control.PointToScreen(pos));
        /// <summary>
        /// An empty body: ShowPopup does not keep the ContextMenuStrip it builds, so an open menu
        /// stays open. In DevExpress, HidePopup closes the shown popup.
        /// </summary>
        public void HidePopup() { }
    }
}

namespace DevExpress.XtraBars.Alerter
{
    public enum AlertFormCloseReason { None, TimeUp, UserClosing }
    public enum AlertFormDisplaySpeed { Slow, Moderate, Fast }
    public enum AlertFormLocation { TopLeft, TopRight, BottomLeft, BottomRight }
    public enum AlertFormControlBoxPosition { Top, Right }

    public class AlertInfo
    {
        public AlertInfo(string caption, string text) { Caption = caption; Text = text; }
        public AlertInfo(string caption, string text, Image image) : this(caption, text) { Image = image; }
        public string Caption { get; set; }
        public string Text { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
    }

    /// <summary>The small window an alert shows its caption, text and image in.</summary>
    public class AlertForm : Form
    {
        readonly Label text = new Label { Dock = DockStyle.Fill, Padding = new Padding(6) };
        readonly PictureBox picture = new PictureBox { Dock = DockStyle.Left, Width = 40, SizeMode = PictureBoxSizeMode.CenterImage };
        internal AlertFormCloseReason Reason = AlertFormCloseReason.UserClosing;
        public AlertForm(AlertInfo info)
        {
            Info = info;
            FormBorderStyle = FormBorderStyle.FixedToolWindow; ShowInTaskbar = false; TopMost = true; StartPosition = FormStartPosition.Manual;
            Size = new Size(320, 120);
            Controls.Add(text); Controls.Add(picture);
            RefreshInfo();
        }
        public AlertInfo Info { get; }
        void RefreshInfo() { Text = Info.Caption; text.Text = Info.Text; picture.Image = Info.Image; picture.Visible = Info.Image != null; }
        protected override void OnPaint(PaintEventArgs e) { RefreshInfo(); base.OnPaint(e); }
    }

    public class AlertFormLoadEventArgs : EventArgs
    {
        public AlertFormLoadEventArgs(AlertForm form) { AlertForm = form; }
        public AlertForm AlertForm { get; set; }
    }
    public delegate void AlertFormLoadEventHandler(object sender, AlertFormLoadEventArgs e);
    public class AlertFormClosingEventArgs : CancelEventArgs
    {
        public AlertFormClosingEventArgs(AlertForm form, AlertFormCloseReason reason) { AlertForm = form; CloseReason = reason; }
        public AlertForm AlertForm { get; }
        public AlertFormCloseReason CloseReason { get; }
    }
    public delegate void AlertFormClosingEventHandler(object sender, AlertFormClosingEventArgs e);

    /// <summary>Shows alert windows; AutoFormDelay 0 keeps them until closed.</summary>
    public class AlertControl : Component, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { } void ISupportInitialize.EndInit() { }
        public AlertControl() { }
        public AlertControl(IContainer container) { container?.Add(this); }
        public List<AlertForm> AlertFormList { get; } = new List<AlertForm>();
        public bool ShowToolTips { get; set; }
        public AlertFormControlBoxPosition ControlBoxPosition { get; set; }
        public AlertFormLocation FormLocation { get; set; } = AlertFormLocation.BottomRight;
        public int AutoFormDelay { get; set; } = 7000;
        public AlertFormDisplaySpeed FormDisplaySpeed { get; set; }
        public bool AllowHtmlText { get; set; }
        public bool ShowPinButton { get; set; } = true;
        public bool AutoHeight { get; set; }
        public event AlertFormLoadEventHandler FormLoad;
        public event AlertFormClosingEventHandler FormClosing;
        public void Show(Form owner, string caption, string text) => Show(owner, new AlertInfo(caption, text));
        public void Show(Form owner, string caption, string text, Image image) => Show(owner, new AlertInfo(caption, text, image));
        public void Show(Form owner, AlertInfo info)
        {
            var form = new AlertForm(info);
            var area = Screen.PrimaryScreen.WorkingArea;
            // Every alert goes to the same corner of the primary screen's working area, so several
            // open alerts lie on top of each other. FormDisplaySpeed adds no animation either.
            // DevExpress stacks alert windows and animates them in.
            form.Location = new Point(FormLocation == AlertFormLocation.TopLeft || FormLocation == AlertFormLocation.BottomLeft ? area.Left : area.Right - form.Width,
                                      FormLocation == AlertFormLocation.TopLeft || FormLocation == AlertFormLocation.TopRight ? area.Top : area.Bottom - form.Height);
            FormLoad?.Invoke(this, new AlertFormLoadEventArgs(form));
            form.FormClosing += (s, e) =>
            {
                var args = new AlertFormClosingEventArgs(form, form.Reason);
                FormClosing?.Invoke(this, args);
                e.Cancel = args.Cancel && e.CloseReason == CloseReason.UserClosing;
                form.Reason = AlertFormCloseReason.UserClosing;
            };
            form.FormClosed += (s, e) => AlertFormList.Remove(form);
            AlertFormList.Add(form);
            // ShowPinButton, AllowHtmlText and AutoHeight are never read here. The form has no pin
            // button, shows tags as plain text and keeps its 320 by 120 size.
            if (AutoFormDelay > 0)
            {
                var timer = new Timer { Interval = AutoFormDelay };
                timer.Tick += (s, e) => { timer.Dispose(); form.Reason = AlertFormCloseReason.TimeUp; if (!form.IsDisposed) form.Close(); };
                timer.Start();
            }
            if (owner != null && !owner.IsDisposed) form.Show(owner); else form.Show();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (var f in AlertFormList.ToArray()) { f.Reason = AlertFormCloseReason.None; f.Dispose(); }
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraBars.ToastNotifications
{
    public class ToastNotificationsManager : Component, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { } void ISupportInitialize.EndInit() { }
        public ToastNotificationsManager() { }
        public ToastNotificationsManager(IContainer container) { container?.Add(this); }
        public string ApplicationId { get; set; }
        /// <summary>
        /// Notifications is a plain list, and nothing in this stub shows its entries. DevExpress
        /// displays them as Windows toast notifications.
        /// </summary>
        public List<object> Notifications { get; } = new List<object>();
    }
}
