// Stand-in for DevExpress WinForms (not served): DevExpress.XtraLayout (layout control, groups and items); each item places its control in the item's rectangle.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Base;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int All { get => Left; set { Left = Right = Top = Bottom = value; } }
        public static Padding Empty => new Padding(0);
    }
}

namespace DevExpress.XtraLayout.Base
{
    /// <summary>The controls of a LayoutControl.</summary>
    public class LayoutControlCollection : Control.ControlCollection
    {
        public LayoutControlCollection(Control owner) : base(owner) { }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize }
    public enum LayoutMode { Regular, Flow, Table }

    public interface ILayoutControl { LayoutControlGroup Root { get; } }
    public interface IFixedLayoutControlItem
    {
        string CustomizationName { get; }
        bool AllowChangeTextLocation { get; }
        bool AllowChangeTextVisibility { get; }
        bool AllowClipText { get; }
        Image CustomizationImage { get; set; }
        Control OnCreateControl();
        void OnDestroy();
        void OnInitialize();
    }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { } void ISupportInitialize.EndInit() { }
        LayoutVisibility visibility;
        public string Name { get; set; }
        public string Text { get; set; } = "";
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public int Width { get => Size.Width; set => Size = new Size(value, Size.Height); }
        public int Height { get => Size.Height; set => Size = new Size(Size.Width, value); }
        public Size TextSize { get; set; }
        public bool TextVisible { get; set; } = true;
        public Locations TextLocation { get; set; }
        public Utils.Padding Padding { get => padding ?? DefaultPadding; set => padding = value; }
        Utils.Padding? padding;
        protected virtual Utils.Padding DefaultPadding => new Utils.Padding(2);
        public Utils.Padding Spacing { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public bool AllowHotTrack { get; set; } = true;
        public object Tag { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public virtual string TypeName => GetType().Name;
        public virtual ILayoutControl Owner { get; set; }
        public LayoutControlGroup Parent { get; internal set; }
        public LayoutVisibility Visibility { get => visibility; set { visibility = value; OnVisibilityChanged(); } }
        public bool IsHidden => visibility == LayoutVisibility.Never;
        protected virtual void OnVisibilityChanged() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        Control control;
        public LayoutControlItem() { }
        public LayoutControlItem(LayoutControl layoutControl, Control control) { Owner = layoutControl; Control = control; }
        /// <summary>The control of the item; hidden when the item's Visibility is Never.</summary>
        public Control Control { get => control; set { control = value; OnVisibilityChanged(); } }
        public ContentAlignment ControlAlignment { get; set; }
        public bool TrimClientAreaToControl { get; set; } = true;
        public VertAlignment ContentVertAlignment { get; set; }
        public HorzAlignment ContentHorzAlignment { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; }
        public Image Image { get; set; }
        protected override void OnVisibilityChanged() { if (control != null) control.Visible = !IsHidden; }
    }

    public class EmptySpaceItem : BaseLayoutItem { }
    public class SimpleSeparator : BaseLayoutItem { }
    public class SimpleLabelItem : BaseLayoutItem { }
    public class SplitterItem : BaseLayoutItem { }

    public class OptionsItemText { public int TextToControlDistance { get; set; } public TextAlignModeItem TextAlignMode { get; set; } }
    public class LayoutGroupItemCollection : List<BaseLayoutItem>
    {
        readonly LayoutControlGroup owner;
        internal LayoutGroupItemCollection(LayoutControlGroup owner) { this.owner = owner; }
        public new void Add(BaseLayoutItem item) { item.Parent = owner; base.Add(item); }
        public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) Add(i); }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        protected override Utils.Padding DefaultPadding => new Utils.Padding(0);
        public LayoutControlGroup() { Items = new LayoutGroupItemCollection(this); }
        public LayoutGroupItemCollection Items { get; }
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
        public LayoutMode LayoutMode { get; set; }
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();
        public BaseLayoutItem Add(BaseLayoutItem item) { Items.Add(item); return item; }
        public LayoutControlItem AddItem(string text, Control control) { var i = new LayoutControlItem { Text = text, Control = control, Owner = Owner }; Items.Add(i); return i; }
        public LayoutControlItem AddItem() { var i = new LayoutControlItem { Owner = Owner }; Items.Add(i); return i; }
        public LayoutControlGroup AddGroup() { var g = new LayoutControlGroup { Owner = Owner }; Items.Add(g); return g; }
        public void Remove(BaseLayoutItem item) { Items.Remove(item); if (item is LayoutControlItem li && li.Control != null && Owner is Control c) c.Controls.Remove(li.Control); }
        public void Clear() => Items.Clear();
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }

    public class TabbedControlGroup : LayoutControlGroup { }

    public class OptionsCustomizationForm { public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; } public bool ShowPropertyGrid { get; set; } }
    public class OptionsFocus { public bool EnableAutoTabOrder { get; set; } = true; public bool AllowFocusGroups { get; set; } = true; }
    public class OptionsView { public bool UseDefaultDragAndDropRendering { get; set; } = true; public bool AlwaysScrollActiveControlIntoView { get; set; } }

    /// <summary>A container whose items place their controls (see OnLayout).</summary>
    public class LayoutControl : Control, ILayoutControl, IStyleController, ISupportInitialize
    {
        LayoutControlGroup root;
        public LayoutControl() { Root = new LayoutControlGroup(); }
        protected override Control.ControlCollection CreateControlsInstance() => new LayoutControlCollection(this);
        public LayoutControlGroup Root { get => root; set { root = value; if (value != null) value.Owner = this; } }
        public List<BaseLayoutItem> Items { get { var all = new List<BaseLayoutItem>(); void Walk(LayoutControlGroup g) { foreach (var i in g.Items) { all.Add(i); if (i is LayoutControlGroup sub) Walk(sub); } } if (root != null) { all.Add(root); Walk(root); } return all; } }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public OptionsFocus OptionsFocus { get; } = new OptionsFocus();
        public OptionsView OptionsView { get; } = new OptionsView();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool AllowCustomization { get; set; } = true;
        public AutoSizeMode AutoSizeMode { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
        public void BeginUpdate() => SuspendLayout();
        public void EndUpdate() => ResumeLayout(true);
        public void BeginInit() { }
        public void EndInit() { }
        public void Clear() { root?.Clear(); Controls.Clear(); }
        public void Clear(bool clearHiddenItems, bool disposeItemAndControls) => Clear();
        public LayoutControlItem AddItem(string text, Control control) { if (control != null && !Controls.Contains(control)) Controls.Add(control); return Root.AddItem(text, control); }
        public Control GetControlByName(string name) => Controls.Find(name, true).FirstOrDefault();
        public BaseLayoutItem GetItemByControl(Control control) => Items.OfType<LayoutControlItem>().FirstOrDefault(i => i.Control == control);
        public void BestFit() { }

        /// <summary>Places each item's control in its item's rectangle (groups nested; text above or left of the control).</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (root == null) return;
            // Items on the right/bottom edge take up the difference between the control's size and the designed root size.
            int dw = root.Size.IsEmpty ? 0 : Math.Max(0, ClientSize.Width - root.Size.Width), dh = root.Size.IsEmpty ? 0 : Math.Max(0, ClientSize.Height - root.Size.Height);
            Arrange(root, Point.Empty, dw, dh);
        }
        static Point ContentOrigin(LayoutControlGroup g, Point abs) => g.GroupBordersVisible && g.Parent != null ? new Point(abs.X + 12, abs.Y + (g.TextVisible ? 30 : 12)) : abs;
        static Size ContentSize(LayoutControlGroup g) => g.GroupBordersVisible && g.Parent != null ? new Size(g.Size.Width - 24, g.Size.Height - (g.TextVisible ? 42 : 24)) : g.Size;
        void Arrange(LayoutControlGroup group, Point origin, int dw, int dh)
        {
            var content = ContentSize(group);
            foreach (var item in group.Items)
            {
                var abs = new Point(origin.X + item.Location.X, origin.Y + item.Location.Y);
                int w = item.Size.Width + (item.Location.X + item.Size.Width >= content.Width - 1 ? dw : 0);
                int h = item.Size.Height + (item.Location.Y + item.Size.Height >= content.Height - 1 ? dh : 0);
                if (item is LayoutControlGroup g) { Arrange(g, ContentOrigin(g, abs), w - item.Size.Width, h - item.Size.Height); continue; }
                if (!(item is LayoutControlItem li) || li.Control == null || item.Size.IsEmpty || li.IsHidden) continue;
                var p = item.Padding;
                var r = new Rectangle(abs.X + p.Left, abs.Y + p.Top, w - p.Left - p.Right, h - p.Top - p.Bottom);
                if (li.TextVisible && !li.TextSize.IsEmpty)
                {
                    if (li.TextLocation == Locations.Top) { r.Y += li.TextSize.Height + 3; r.Height -= li.TextSize.Height + 3; }
                    else if (li.TextLocation == Locations.Bottom) r.Height -= li.TextSize.Height + 3;
                    else if (li.TextLocation == Locations.Right) r.Width -= li.TextSize.Width + 5;
                    else { r.X += li.TextSize.Width + 5; r.Width -= li.TextSize.Width + 5; }
                }
                var c = li.Control;
                if (c is TextEdit && !(c is MemoEdit) && r.Height > c.Height) r = new Rectangle(r.X, r.Y + (r.Height - c.Height) / 2, r.Width, c.Height);
                if (c.Parent != this) continue;
                c.SetBounds(r.X, r.Y, Math.Max(0, r.Width), Math.Max(0, r.Height));
            }
        }
        protected override void OnResize(EventArgs e) { base.OnResize(e); Invalidate(); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (root == null) return;
            int dw = root.Size.IsEmpty ? 0 : Math.Max(0, ClientSize.Width - root.Size.Width), dh = root.Size.IsEmpty ? 0 : Math.Max(0, ClientSize.Height - root.Size.Height);
            Paint(e.Graphics, root, Point.Empty, dw, dh);
        }
        void Paint(Graphics g, LayoutControlGroup group, Point origin, int dw, int dh)
        {
            var content = ContentSize(group);
            foreach (var item in group.Items)
            {
                var abs = new Point(origin.X + item.Location.X, origin.Y + item.Location.Y);
                if (item.IsHidden) continue;
                if (item is LayoutControlGroup sub)
                {
                    int w = sub.Size.Width + (item.Location.X + sub.Size.Width >= content.Width - 1 ? dw : 0);
                    int h = sub.Size.Height + (item.Location.Y + sub.Size.Height >= content.Height - 1 ? dh : 0);
                    if (sub.GroupBordersVisible)
                    {
                        g.DrawRectangle(SystemPens.ControlDark, abs.X + 2, abs.Y + 2, w - 5, h - 5);
                        if (sub.TextVisible) TextRenderer.DrawText(g, sub.Text ?? "", Font, new Point(abs.X + 8, abs.Y + 8), ForeColor);
                    }
                    Paint(g, sub, ContentOrigin(sub, abs), w - sub.Size.Width, h - sub.Size.Height);
                }
                else if (item is LayoutControlItem li && li.TextVisible && !li.TextSize.IsEmpty && !string.IsNullOrEmpty(li.Text))
                    TextRenderer.DrawText(g, li.Text, Font, new Point(abs.X + li.Padding.Left, abs.Y + li.Padding.Top), ForeColor);
                else if (item is SimpleSeparator)
                    g.DrawLine(SystemPens.ControlDark, abs.X, abs.Y + item.Size.Height / 2, abs.X + item.Size.Width, abs.Y + item.Size.Height / 2);
            }
        }
    }
}
