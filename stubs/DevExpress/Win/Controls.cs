// Stand-in for DevExpress WinForms (not served): DevExpress.XtraEditors plain controls and forms, each derived from the matching Windows Forms control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class ImageOptionsBase
    {
        Image image;
        public event EventHandler Changed;
        public Image Image { get => image; set { image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Image LargeImage { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public object ImageList { get; set; }
        public object Images { get; set; }
        /// <summary>
        /// ImageList, Images and ImageIndex are stored only, and no control here takes its image
        /// from them. In DevExpress, an index into the image collection sets the shown image.
        /// </summary>
        public int ImageIndex { get; set; } = -1;
        ImageLocation location;
        public ImageLocation Location { get => location; set { location = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public ImageAlignToText ImageToTextAlignment { get; set; }
        public int ImageToTextIndent { get; set; }
        public bool AllowGlyphSkinning { get; set; }
    }
    public class SimpleButtonImageOptions : ImageOptionsBase { }
    public class LabelControlImageOptions : ImageOptionsBase { }

    public class LabelControlAppearanceObject : AppearanceObject { }

    /// <summary>A Label with DevExpress appearances; AutoSizeMode Vertical keeps the width and grows the height.</summary>
    public class LabelControl : Label
    {
        LabelAutoSizeMode autoSizeMode; string toolTip;
        public LabelControl()
        {
            Appearance.Changed += (s, e) => ApplyAppearance();
            ImageOptions.Changed += (s, e) => base.Image = ImageOptions.Image;
            AutoSize = true;
        }
        public LabelControlAppearanceObject Appearance { get; } = new LabelControlAppearanceObject();
        public LabelControlAppearanceObject AppearanceDisabled { get; } = new LabelControlAppearanceObject();
        public LabelControlAppearanceObject AppearanceHovered { get; } = new LabelControlAppearanceObject();
        public LabelControlAppearanceObject AppearancePressed { get; } = new LabelControlAppearanceObject();
        public LabelControlImageOptions ImageOptions { get; } = new LabelControlImageOptions();
        public new Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public ImageAlignToText ImageAlignToText { get; set; }
        public IStyleController StyleController { get; set; }
        /// <summary>
        /// LineVisible, LineLocation, LineOrientation and ShowLineShadow are stored only, so no
        /// line is drawn. DevExpress draws a line beside or through the label when LineVisible is
        /// true.
        /// </summary>
        public bool LineVisible { get; set; }
        public LabelLineLocation LineLocation { get; set; }
        public LineOrientation LineOrientation { get; set; }
        /// <summary>
        /// Stored only: tags in Text appear as literal characters, unlike DevExpress, which formats
        /// them when this is true.
        /// </summary>
        public bool AllowHtmlString { get; set; }
        public bool ShowLineShadow { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public string ToolTip { get => toolTip; set { toolTip = value; Tips.Set(this, value); } }
        SuperToolTip superTip; ToolTipController toolTipController;
        public SuperToolTip SuperTip { get => superTip; set { superTip = value; Tips.Set(this, value?.ToString()); } }
        public ToolTipController ToolTipController { get => toolTipController; set { toolTipController = value; value?.Serve(this); } }

        public LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; FitHeight(); }
        }
        void ApplyAppearance()
        {
            var a = Appearance;
            if (a.HasFont) Font = a.Font;
            if (!a.ForeColor.IsEmpty) ForeColor = a.ForeColor;
            if (!a.BackColor.IsEmpty) BackColor = a.BackColor;
            TextAlign = ToContentAlignment(a.TextOptions.HAlignment, a.TextOptions.VAlignment);
            FitHeight();
        }
        static ContentAlignment ToContentAlignment(HorzAlignment h, VertAlignment v)
        {
            int col = h == HorzAlignment.Center ? 1 : h == HorzAlignment.Far ? 2 : 0;
            int row = v == VertAlignment.Center ? 1 : v == VertAlignment.Bottom ? 2 : 0;
            return (ContentAlignment)(1 << (row * 4 + col));
        }
        void FitHeight()
        {
            if (autoSizeMode != LabelAutoSizeMode.Vertical || Width <= 0) return;
            var size = TextRenderer.MeasureText(Text ?? "", Font, new Size(Width, int.MaxValue), TextFormatFlags.WordBreak);
            Height = size.Height + Padding.Vertical;
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitHeight(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); FitHeight(); }
    }

    public class HyperlinkLabelControl : LabelControl
    {
        public HyperlinkLabelControl() { Cursor = Cursors.Hand; ForeColor = Color.Blue; }
        public bool LinkVisited { get; set; }
        public event EventHandler<EventArgs> HyperlinkClick;
        protected override void OnClick(EventArgs e) { base.OnClick(e); HyperlinkClick?.Invoke(this, e); }
    }

    /// <summary>A Button whose ImageOptions put the image on the button.</summary>
    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            ImageOptions.Changed += (s, e) =>
            {
                base.Image = ImageOptions.Image;
                var l = ImageOptions.Location;
                ImageAlign = l == ImageLocation.MiddleCenter ? ContentAlignment.MiddleCenter : l == ImageLocation.TopCenter ? ContentAlignment.TopCenter : ContentAlignment.MiddleLeft;
                TextImageRelation = l == ImageLocation.MiddleCenter ? TextImageRelation.Overlay : l == ImageLocation.TopCenter ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            };
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public new Image Image { get => ImageOptions.Image; set => ImageOptions.Image = value; }
        public new AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public IStyleController StyleController { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool AllowFocus { get => GetStyle(ControlStyles.Selectable); set => SetStyle(ControlStyles.Selectable, value); }
        public bool AutoWidthInLayoutControl { get; set; }
        public bool ShowFocus { get; set; } = true;
        /// <summary>
        /// ButtonStyle and PaintStyle are stored only, and the button keeps the standard Windows
        /// Forms look. DevExpress draws a flat or light button for the matching values.
        /// </summary>
        public BorderStyles ButtonStyle { get; set; }
        public DevExpress.XtraEditors.Controls.PaintStyles PaintStyle { get; set; }
        public string ToolTip { get => toolTip; set { toolTip = value; Tips.Set(this, value); } }
        string toolTip;
        SuperToolTip superTip; ToolTipController toolTipController;
        public SuperToolTip SuperTip { get => superTip; set { superTip = value; Tips.Set(this, value?.ToString()); } }
        public ToolTipController ToolTipController { get => toolTipController; set { toolTipController = value; value?.Serve(this); } }
    }

    public interface IDXDropDownControl { void Show(DevExpress.Utils.Menu.IDXMenuManager manager, Control control, Point pos); }

    public class DropDownButton : SimpleButton
    {
        public object DropDownControl { get; set; }
        public DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
        public bool ActAsDropDown { get; set; }
        public event EventHandler ArrowButtonClick;
        public void ShowDropDown() { ArrowButtonClick?.Invoke(this, EventArgs.Empty); (DropDownControl as IDXDropDownControl)?.Show(MenuManager, this, new Point(0, Height)); }
        protected override void OnClick(EventArgs e) { if (ActAsDropDown || DropDownArrowStyle == DropDownArrowStyle.Show && DropDownControl != null) ShowDropDown(); else base.OnClick(e); }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { } void ISupportInitialize.EndInit() { }
        public GroupControl() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        /// <summary>
        /// Stored only: the GroupBox still shows its Text when this is false, whereas DevExpress
        /// hides the caption.
        /// </summary>
        public bool ShowCaption { get; set; } = true;
        public Locations CaptionLocation { get; set; }
        public DevExpress.Utils.GroupStyle GroupStyle { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public ImageOptionsBase CaptionImageOptions { get; } = new ImageOptionsBase();
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { } void ISupportInitialize.EndInit() { }
        public PanelControl() { base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        BorderStyles borderStyle;
        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        public Image ContentImage { get => BackgroundImage; set => BackgroundImage = value; }
        public ContentAlignment ContentImageAlignment { get; set; }
    }

    public class SidePanel : Panel
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool AllowResize { get; set; }
    }

    public class XtraScrollableControl : Panel, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { } void ISupportInitialize.EndInit() { }
        public XtraScrollableControl() { AutoScroll = true; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public ScrollUIMode ScrollBarSmallChange { get; set; }
    }

    public class SplitGroupPanel : PanelControl
    {
        public SplitGroupPanel() { BorderStyle = BorderStyles.NoBorder; Dock = DockStyle.Fill; }
        public bool ShowCaption { get; set; }
    }

    /// <summary>Two panels with a movable splitter (a SplitContainer holding Panel1 and Panel2).</summary>
    public class SplitContainerControl : Control, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { } void ISupportInitialize.EndInit() { }
        readonly SplitContainer split = new SplitContainer { Dock = DockStyle.Fill };
        SplitPanelVisibility visibility;
        public SplitContainerControl()
        {
            split.Panel1.Controls.Add(Panel1);
            split.Panel2.Controls.Add(Panel2);
            Controls.Add(split);
            split.SplitterMoved += (s, e) => SplitterMoved?.Invoke(this, EventArgs.Empty);
            split.SizeChanged += (s, e) => TakePosition();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public SplitGroupPanel Panel1 { get; } = new SplitGroupPanel();
        public SplitGroupPanel Panel2 { get; } = new SplitGroupPanel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public event EventHandler SplitterMoved;
        public event EventHandler SplitterPositionChanged { add => SplitterMoved += value; remove => SplitterMoved -= value; }
        public bool Horizontal { get => split.Orientation == Orientation.Vertical; set => split.Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
        /// <summary>A position the split cannot take yet (set before the control has its size; Mono's SplitContainer cuts it short) is taken once it can.</summary>
        public int SplitterPosition { get => pending ?? split.SplitterDistance; set { pending = value; TakePosition(); } }
        int? pending;
        void TakePosition() { if (pending == null) return; try { split.SplitterDistance = pending.Value; if (split.SplitterDistance == pending) pending = null; } catch (Exception) { } }
        /// <summary>
        /// CollapsePanel is stored only, and the splitter gets no collapse button. DevExpress adds
        /// a button that collapses the chosen panel.
        /// </summary>
        public SplitCollapsePanel CollapsePanel { get; set; }
        public SplitFixedPanel FixedPanel { get => (SplitFixedPanel)(int)split.FixedPanel; set => split.FixedPanel = (FixedPanel)(int)value; }
        public bool IsSplitterFixed { get => split.IsSplitterFixed; set => split.IsSplitterFixed = value; }
        public bool ShowCaption { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public SplitPanelVisibility PanelVisibility
        {
            get => visibility;
            set { visibility = value; split.Panel1Collapsed = value == SplitPanelVisibility.Panel2; split.Panel2Collapsed = value == SplitPanelVisibility.Panel1; }
        }
        public new void SuspendLayout() { base.SuspendLayout(); }
    }

    public class FormIconOptions
    {
        readonly Form form;
        internal FormIconOptions(Form form) { this.form = form; }
        public Icon Icon { get => form.Icon; set => form.Icon = value; }
        public bool ShowIcon { get => form.ShowIcon; set => form.ShowIcon = value; }
        public Image Image { get; set; }
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public Image LargeImage { get; set; }
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions = new FormIconOptions(this);
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public FormIconOptions IconOptions { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        /// <summary>
        /// AllowFormSkin, FormBorderEffect, the MDI settings and both glow colors are stored only,
        /// so the form keeps the standard Windows frame. DevExpress draws a skinned frame from
        /// them.
        /// </summary>
        public bool AllowFormSkin { get; set; } = true;
        public DefaultBoolean FormBorderEffect { get; set; }
        public bool ShowMdiChildCaptionInParentTitle { get; set; }
        public DefaultBoolean AllowMdiBar { get; set; }
        public Color ActiveGlowColor { get; set; }
        public Color InactiveGlowColor { get; set; }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl() { Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class XtraMessageBoxArgs
    {
        public XtraMessageBoxArgs() { }
        public XtraMessageBoxArgs(IWin32Window owner, string text, string caption, DialogResult[] buttons, Icon icon, int defaultButtonIndex)
        { Owner = owner; Text = text; Caption = caption; Buttons = buttons; Icon = icon; DefaultButtonIndex = defaultButtonIndex; }
        public IWin32Window Owner { get; set; }
        public string Text { get; set; }
        public string Caption { get; set; }
        public DialogResult[] Buttons { get; set; }
        public Icon Icon { get; set; }
        public MessageBoxIcon MessageBoxIcon { get; set; }
        public int DefaultButtonIndex { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
        public int AutoCloseOptionsDelay { get; set; }
    }

    /// <summary>Message box calls, shown by the Windows Forms MessageBox.</summary>
    public static class XtraMessageBox
    {
        public static DefaultBoolean AllowHtmlText { get; set; }
        public static bool SmartTextWrap { get; set; }
        public static bool AllowCustomLookAndFeel { get; set; }

        public static DialogResult[] MessageBoxButtonsToDialogResults(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                default: return new[] { DialogResult.OK };
            }
        }
        /// <summary>
        /// A button list that does not match any MessageBoxButtons set exactly falls back to OK,
        /// and so does null. For example, { Yes, Cancel } shows a single OK button, while
        /// DevExpress shows the buttons it is given.
        /// </summary>
        static MessageBoxButtons ToButtons(DialogResult[] results)
        {
            var set = results ?? new[] { DialogResult.OK };
            foreach (MessageBoxButtons b in Enum.GetValues(typeof(MessageBoxButtons)))
                if (MessageBoxButtonsToDialogResults(b).SequenceEqual(set)) return b;
            return MessageBoxButtons.OK;
        }

        public static DialogResult Show(XtraMessageBoxArgs args)
        {
            var buttons = ToButtons(args.Buttons);
            var defaultButton = (MessageBoxDefaultButton)(args.DefaultButtonIndex >= 256 ? args.DefaultButtonIndex : args.DefaultButtonIndex * 256);
            // Args.Icon, AllowHtmlText and AutoCloseOptionsDelay are not passed on. The Windows
            // Forms MessageBox therefore shows no custom icon, no HTML formatting and no
            // auto-close, all of which XtraMessageBox supports.
            return args.Owner != null
                ? MessageBox.Show(args.Owner, args.Text ?? "", args.Caption ?? "", buttons, args.MessageBoxIcon, defaultButton)
                : MessageBox.Show(args.Text ?? "", args.Caption ?? "", buttons, args.MessageBoxIcon, defaultButton);
        }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
            => Show(new XtraMessageBoxArgs { Owner = owner, Text = text, Caption = caption, Buttons = MessageBoxButtonsToDialogResults(buttons), MessageBoxIcon = icon, DefaultButtonIndex = (int)defaultButton });

        public static DialogResult Show(string text) => Show(null, text, "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(string text, string caption) => Show(null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => Show(null, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => Show(null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => Show(null, text, caption, buttons, icon, defaultButton);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, DefaultBoolean allowHtmlText) => Show(null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, DefaultBoolean allowHtmlText) => Show(null, text, caption, buttons, icon, defaultButton);
        public static DialogResult Show(IWin32Window owner, string text) => Show(owner, text, "", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(IWin32Window owner, string text, string caption) => Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => Show(owner, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => Show(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, DefaultBoolean allowHtmlText) => Show(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, DefaultBoolean allowHtmlText) => Show(owner, text, caption, buttons, icon, defaultButton);
        /// <summary>
        /// The lookAndFeel argument is ignored here; DevExpress paints the box with that skin.
        /// </summary>
        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => Show(null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        public static DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => Show(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
    }

    /// <summary>A ListBox with DevExpress's item drawing event.</summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { } void ISupportInitialize.EndInit() { }
        ListBoxDrawItemEventHandler drawItem;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool ShowFocusRect { get; set; } = true;
        public bool HotTrackItems { get; set; }
        public HighlightStyle HighlightedItemStyle { get; set; }
        public SortOrder SortOrder { get => Sorted ? SortOrder.Ascending : SortOrder.None; set => Sorted = value != SortOrder.None; }
        public new event ListBoxDrawItemEventHandler DrawItem { add { drawItem += value; DrawMode = DrawMode.OwnerDrawFixed; } remove => drawItem -= value; }
        public object GetItem(int index) => index >= 0 && index < Items.Count ? Items[index] : null;
        public object GetItemValue(int index) => FilterItemValue(GetItem(index));
        /// <summary>The selected item's ValueMember value; the item itself when there is no ValueMember, also without a DataSource.</summary>
        public new object SelectedValue { get => GetItemValue(SelectedIndex); set => base.SelectedValue = value; }
        object FilterItemValue(object item) => item == null || string.IsNullOrEmpty(ValueMember) ? item : FilterItemOnProperty(item, ValueMember);
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (drawItem == null || e.Index < 0) { base.OnDrawItem(e); return; }
            var args = new ListBoxDrawItemEventArgs(e.Graphics, new AppearanceObject { Font = e.Font }, e.Bounds, Items[e.Index], e.Index, e.State);
            drawItem(this, args);
            if (args.Handled) return;
            e.DrawBackground();
            using (var b = new SolidBrush(e.ForeColor)) e.Graphics.DrawString(GetItemText(Items[e.Index]), args.Appearance.Font, b, e.Bounds);
            e.DrawFocusRectangle();
        }
    }

    /// <summary>A CheckedListBox; CheckedListBoxItems keep their CheckState in step with the list.</summary>
    /// <summary>The items of a CheckedListBoxControl (kept in the Windows Forms list).</summary>
    public class CheckedListBoxItemCollection : IEnumerable
    {
        readonly CheckedListBoxControl owner;
        internal CheckedListBoxItemCollection(CheckedListBoxControl owner) { this.owner = owner; }
        CheckedListBox.ObjectCollection List => owner.BaseItems;
        public int Count => List.Count;
        public object this[int index] { get => List[index]; set => List[index] = value; }
        public int Add(object item) { int i = List.Add(item); if (item is CheckedListBoxItem c) owner.SetItemCheckState(i, c.CheckState); return i; }
        public int Add(object value, bool isChecked) => Add(new CheckedListBoxItem(value, isChecked));
        public int Add(object value, string description) => Add(new CheckedListBoxItem(value, description));
        public int Add(object value, string description, CheckState checkState, bool enabled) => Add(new CheckedListBoxItem(value, description, checkState, enabled));
        public void AddRange(object[] items) { foreach (var i in items) Add(i); }
        public void Clear() => List.Clear();
        public bool Contains(object item) => List.Contains(item);
        public int IndexOf(object item) => List.IndexOf(item);
        public void Remove(object item) => List.Remove(item);
        public void RemoveAt(int index) => List.RemoveAt(index);
        public void Insert(int index, object item) => List.Insert(index, item);
        public void BeginUpdate() => owner.BeginUpdate();
        public void EndUpdate() => owner.EndUpdate();
        public IEnumerator GetEnumerator() => List.GetEnumerator();
    }

    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { } void ISupportInitialize.EndInit() { }
        public CheckedListBoxControl() { CheckOnClick = true; Items = new CheckedListBoxItemCollection(this); }
        internal ObjectCollection BaseItems => base.Items;
        public new CheckedListBoxItemCollection Items { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public int CheckedItemsCount => CheckedIndices.Count;
        public bool HotTrackItems { get; set; }
        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            if (ice.Index >= 0 && ice.Index < Items.Count && Items[ice.Index] is CheckedListBoxItem item) item.CheckState = ice.NewValue;
            base.OnItemCheck(ice);
        }
        /// <summary>Puts the CheckState of CheckedListBoxItems on the list (call after adding them).</summary>
        public void RefreshCheckStates()
        {
            for (int i = 0; i < Items.Count; i++) if (Items[i] is CheckedListBoxItem item && GetItemCheckState(i) != item.CheckState) SetItemCheckState(i, item.CheckState);
        }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); RefreshCheckStates(); }
        public void CheckAll() { for (int i = 0; i < Items.Count; i++) SetItemChecked(i, true); }
        public void UnCheckAll() { for (int i = 0; i < Items.Count; i++) SetItemChecked(i, false); }
    }

    public class SvgImageBox : Control, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { } void ISupportInitialize.EndInit() { }
        /// <summary>
        /// Draws nothing: SvgImage is only stored, and the control has no painting of its own. The
        /// DevExpress SvgImageBox renders the SVG.
        /// </summary>
        public DevExpress.Utils.Svg.SvgImage SvgImage { get; set; }
        public ScrollUIMode SizeMode { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum PaintStyles { Default, Light }
}

namespace DevExpress.Utils
{
    public enum GroupStyle { Default, Light, Title, Inherited, Card }
}
