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
    /// <summary>
    /// Stubs the XtraLayout item tree and a LayoutControl that positions its controls itself.
    /// Groups hold items in a LayoutGroupItemCollection, whose Add sets the item's Parent and moves
    /// the item's control into the owning LayoutControl; Remove takes that control out again. On
    /// each layout pass, OnLayout walks the group tree from Root, scales each item's designed
    /// Location and Size into the available area, records the resulting rectangles and sets each
    /// control's bounds. OnPaint then draws group frames, captions and separators from those
    /// recorded rectangles, so painting depends on a layout pass having run first.
    /// </summary>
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
        public new void Add(BaseLayoutItem item)
        {
            item.Parent = owner;
            // The item's control belongs to the layout control, also for an item added at run time.
            if (item is LayoutControlItem li && li.Control != null && owner.Owner is LayoutControl lc && li.Control.Parent != lc) lc.Controls.Add(li.Control);
            base.Add(item);
        }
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
        /// <summary>
        /// Both arguments are ignored: items and controls are only removed, never disposed, unlike
        /// DevExpress, where a true disposeItemAndControls also disposes them.
        /// </summary>
        public void Clear(bool clearHiddenItems, bool disposeItemAndControls) => Clear();
        public LayoutControlItem AddItem(string text, Control control) { if (control != null && !Controls.Contains(control)) Controls.Add(control); return Root.AddItem(text, control); }
        public Control GetControlByName(string name) => Controls.Find(name, true).FirstOrDefault();
        public BaseLayoutItem GetItemByControl(Control control) => Items.OfType<LayoutControlItem>().FirstOrDefault(i => i.Control == control);
        public void BestFit() { }

        readonly Dictionary<BaseLayoutItem, Rectangle> placed = new Dictionary<BaseLayoutItem, Rectangle>();

        /// <summary>
        /// Places every item: the designed rectangles are scaled to the control's size (never below the designed root size),
        /// an item with a Custom MaxSize keeps that size at its right/bottom edge; each item's control fills the item less padding and text.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            placed.Clear();
            if (root == null) return;
            var size = root.Size.IsEmpty ? ClientSize : new Size(Math.Max(ClientSize.Width, root.Size.Width), Math.Max(ClientSize.Height, root.Size.Height));
            Place(root, new Rectangle(Point.Empty, size));
            Invalidate();
        }
        static System.Windows.Forms.Padding Insets(LayoutControlGroup g) => g.GroupBordersVisible && g.Parent != null ? new System.Windows.Forms.Padding(12, g.TextVisible ? 30 : 12, 12, 12) : System.Windows.Forms.Padding.Empty;
        void Place(LayoutControlGroup group, Rectangle rect)
        {
            placed[group] = rect;
            var ins = Insets(group);
            var design = new Size(group.Size.Width - ins.Horizontal, group.Size.Height - ins.Vertical);
            var area = new Rectangle(rect.X + ins.Left, rect.Y + ins.Top, rect.Width - ins.Horizontal, rect.Height - ins.Vertical);
            float sx = design.Width > 0 ? area.Width / (float)design.Width : 1, sy = design.Height > 0 ? area.Height / (float)design.Height : 1;
            int next = area.Top;
            var added = new List<BaseLayoutItem>();
            foreach (var item in group.Items)
            {
                // Items added at run time without a place are stacked below the others (see below).
                if (item.Size.IsEmpty && item.Location.IsEmpty && !(item is LayoutControlGroup)) { added.Add(item); continue; }
                var r = Rectangle.FromLTRB((int)Math.Round(item.Location.X * sx), (int)Math.Round(item.Location.Y * sy),
                                           (int)Math.Round((item.Location.X + item.Size.Width) * sx), (int)Math.Round((item.Location.Y + item.Size.Height) * sy));
                // Only MaxSize under the Custom constraint limits an item in this stub; MinSize is
                // stored but never applied here, whereas DevExpress enforces both.
                if (item.SizeConstraintsType == SizeConstraintsType.Custom && item.MaxSize.Width > 0 && r.Width > item.MaxSize.Width)
                    r = item.Location.X + item.Size.Width >= design.Width - 1 ? Rectangle.FromLTRB(r.Right - item.MaxSize.Width, r.Top, r.Right, r.Bottom) : new Rectangle(r.X, r.Y, item.MaxSize.Width, r.Height);
                if (item.SizeConstraintsType == SizeConstraintsType.Custom && item.MaxSize.Height > 0 && r.Height > item.MaxSize.Height)
                    r = item.Location.Y + item.Size.Height >= design.Height - 1 ? Rectangle.FromLTRB(r.Left, r.Bottom - item.MaxSize.Height, r.Right, r.Bottom) : new Rectangle(r.X, r.Y, r.Width, item.MaxSize.Height);
                r.Offset(area.Location);
                next = Math.Max(next, r.Bottom);
                if (item is LayoutControlGroup g) { Place(g, r); continue; }
                placed[item] = r;
                if (!(item is LayoutControlItem li) || li.Control == null || item.Size.IsEmpty || li.IsHidden || li.Control.Parent != this) continue;
                var p = item.Padding;
                var c = new Rectangle(r.X + p.Left, r.Y + p.Top, r.Width - p.Left - p.Right, r.Height - p.Top - p.Bottom);
                if (li.TextVisible && !li.TextSize.IsEmpty)
                {
                    if (li.TextLocation == Locations.Top) { c.Y += li.TextSize.Height + 3; c.Height -= li.TextSize.Height + 3; }
                    else if (li.TextLocation == Locations.Bottom) c.Height -= li.TextSize.Height + 3;
                    else if (li.TextLocation == Locations.Right) c.Width -= li.TextSize.Width + 5;
                    else { c.X += li.TextSize.Width + 5; c.Width -= li.TextSize.Width + 5; }
                }
                var control = li.Control;
                if (control is TextEdit && !(control is MemoEdit) && c.Height > control.Height) c = new Rectangle(c.X, c.Y + (c.Height - control.Height) / 2, c.Width, control.Height);
                control.SetBounds(c.X, c.Y, Math.Max(0, c.Width), Math.Max(0, c.Height));
            }
            // As DevExpress arranges them: one below the other, full width, each control at its own height.
            foreach (var item in added)
            {
                var p = item.Padding;
                var li = item as LayoutControlItem;
                int height = item is SimpleSeparator ? 2 : li?.Control != null && !li.IsHidden ? li.Control.Height + p.Top + p.Bottom : 0;
                placed[item] = new Rectangle(area.X, next, area.Width, height);
                if (height > 0 && li?.Control != null && li.Control.Parent == this) li.Control.SetBounds(area.X + p.Left, next + p.Top, Math.Max(0, area.Width - p.Left - p.Right), li.Control.Height);
                next += height;
            }
        }
        /// <summary>
        /// Paints with plain system pens and TextRenderer rather than a skin. A SimpleLabelItem's
        /// text, EmptySpaceItem and SplitterItem draw nothing here, unlike DevExpress, which shows
        /// a label item's text.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var kv in placed)
            {
                var item = kv.Key; var r = kv.Value;
                if (item.IsHidden) continue;
                if (item is LayoutControlGroup g && g.Parent != null && g.GroupBordersVisible)
                {
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X + 2, r.Y + 2, r.Width - 5, r.Height - 5);
                    if (g.TextVisible) TextRenderer.DrawText(e.Graphics, g.Text ?? "", Font, new Point(r.X + 8, r.Y + 8), ForeColor);
                }
                else if (item is LayoutControlItem li && li.TextVisible && !li.TextSize.IsEmpty && !string.IsNullOrEmpty(li.Text))
                    TextRenderer.DrawText(e.Graphics, li.Text, Font, new Point(r.X + li.Padding.Left, r.Y + li.Padding.Top), ForeColor);
                else if (item is SimpleSeparator)
                    e.Graphics.DrawLine(SystemPens.ControlDark, r.X, r.Y + r.Height / 2, r.Right, r.Y + r.Height / 2);
            }
        }
    }
}
