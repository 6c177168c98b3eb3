// Stand-in for DevExpress WinForms (not served): DevExpress.Utils and sub-namespaces, only what the parts call.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum ToolTipAnchor { Default, Object, Cursor }
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }
    public enum ToolTipLocation { Default, BottomLeft, BottomCenter, BottomRight, TopLeft, TopCenter, TopRight, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom }
    public enum Locations { Default, Top, Bottom, Left, Right }

    /// <summary>Formats a value with FormatString ("{0:...}" composite or a plain .NET format).</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public IFormatProvider Format { get; set; }

        public virtual string GetDisplayText(object val)
        {
            if (val == null || val is DBNull) return "";
            string fs = FormatString ?? "";
            if (FormatType == FormatType.None || fs.Length == 0) return val.ToString();
            if (fs.Contains("{")) return string.Format(Format, fs, val);
            return val is IFormattable f ? f.ToString(fs, Format) : val.ToString();
        }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
        public bool UseImageAlign { get; set; }
    }

    public class TextOptions
    {
        public WordWrap WordWrap { get; set; }
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public Trimming Trimming { get; set; }
    }

    /// <summary>Colours and font of a control part; Changed fires so owners can apply them.</summary>
    public class AppearanceObject
    {
        Color backColor, foreColor, borderColor; Font font; Image image;
        public event EventHandler Changed;
        void Set<T>(ref T field, T value, Action<AppearanceOptions> use) { field = value; use?.Invoke(Options); Changed?.Invoke(this, EventArgs.Empty); }
        public Color BackColor { get => backColor; set => Set(ref backColor, value, o => o.UseBackColor = true); }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get => foreColor; set => Set(ref foreColor, value, o => o.UseForeColor = true); }
        public Color BorderColor { get => borderColor; set => Set(ref borderColor, value, o => o.UseBorderColor = true); }
        public Font Font { get => font ?? Control.DefaultFont; set => Set(ref font, value, o => o.UseFont = true); }
        public Image Image { get => image; set => Set(ref image, value, o => o.UseImage = true); }
        public ContentAlignment ImageAlign { get; set; }
        /// <summary>
        /// FontSizeDelta and FontStyleDelta are only stored. Font does not grow or change style by
        /// them, unlike DevExpress.
        /// </summary>
        public int FontSizeDelta { get; set; }
        public FontStyle FontStyleDelta { get; set; }
        public TextOptions TextOptions { get; } = new TextOptions();
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        internal bool HasFont => font != null;
        /// <summary>
        /// Only the back, fore and border colours, the font and the image are copied. BackColor2,
        /// ImageAlign, Options and TextOptions are left as they are, unlike DevExpress, which
        /// copies them too.
        /// </summary>
        public virtual void Assign(AppearanceObject source)
        {
            backColor = source.backColor; foreColor = source.foreColor; borderColor = source.borderColor; font = source.font; image = source.image;
            Changed?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>Puts the set colours and font on a Windows Forms control.</summary>
        public void ApplyTo(Control c)
        {
            if (c == null) return;
            if (!backColor.IsEmpty && (backColor.A == 255 || !(c is TextBoxBase || c is ListControl || c is DataGridView))) c.BackColor = backColor;
            if (!foreColor.IsEmpty) c.ForeColor = foreColor;
            if (font != null) c.Font = font;
        }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    public struct KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
        public static KeyShortcut Empty => new KeyShortcut(Keys.None);
    }

    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta) : base(buttons, clicks, x, y, delta) { }
        public bool Handled { get; set; }
    }

    public class ToolTipItem { public string Text { get; set; } }
    public class ToolTipTitleItem : ToolTipItem { }
    public class ToolTipItemCollection : List<ToolTipItem>
    {
        public ToolTipItem Add(string text) { var i = new ToolTipItem { Text = text }; Add(i); return i; }
        public ToolTipTitleItem AddTitle(string text) { var i = new ToolTipTitleItem { Text = text }; Add(i); return i; }
    }

    public class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();
        public bool AllowHtmlText { get; set; }
        public override string ToString() => string.Join(Environment.NewLine, Items.ConvertAll(i => i.Text));
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo() { }
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        public ToolTipControlInfo(object obj, string text, string title) : this(obj, text) { Title = title; }
        public object Object { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
        public ToolTipAnchor ToolTipPosition { get; set; }
        public bool Interval { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, object viewInfo, ToolTipControlInfo info, Point controlMousePosition)
        { SelectedControl = control; ViewInfo = viewInfo; Info = info; ControlMousePosition = controlMousePosition; }
        public Control SelectedControl { get; }
        public object ViewInfo { get; }
        public ToolTipControlInfo Info { get; set; }
        public Point ControlMousePosition { get; }
    }
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>Asks GetActiveObjectInfo for the text under the mouse of each control it serves and shows it in a tool tip.</summary>
    public class ToolTipController : Component, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { } void ISupportInitialize.EndInit() { }
        readonly ToolTip tip = new ToolTip();
        readonly HashSet<Control> served = new HashSet<Control>();
        public ToolTipController() { }
        public ToolTipController(IContainer container) : this() { container?.Add(this); }
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;
        static ToolTipController defaultController;
        public static ToolTipController DefaultController => defaultController ?? (defaultController = new ToolTipController());
        /// <summary>
        /// ToolTipType, ToolTipAnchor, ToolTipLocation, AllowHtmlText, Rounded, ShowBeak and
        /// Appearance are only stored. Tips are plain Windows Forms tool tips with no HTML
        /// formatting, unlike DevExpress.
        /// </summary>
        public ToolTipType ToolTipType { get; set; }
        public ToolTipAnchor ToolTipAnchor { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
        public bool AllowHtmlText { get; set; }
        public bool Rounded { get; set; }
        public bool ShowBeak { get; set; }
        public int InitialDelay { get => tip.InitialDelay; set => tip.InitialDelay = value; }
        public int AutoPopDelay { get => tip.AutoPopDelay; set => tip.AutoPopDelay = value; }
        public int ReshowDelay { get => tip.ReshowDelay; set => tip.ReshowDelay = value; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public void SetToolTip(Control control, string text) => tip.SetToolTip(control, text);
        public void HideHint() { foreach (var c in served) tip.Hide(c); }

        /// <summary>Starts asking GetActiveObjectInfo as the mouse moves over the control.</summary>
        public void Serve(Control control) => Serve(control, control);
        /// <summary>Asks for tips of <paramref name="owner"/> while the mouse moves over <paramref name="source"/> (a part of it).</summary>
        public void Serve(Control owner, Control source)
        {
            var control = source;
            if (control == null || !served.Add(control)) return;
            string last = null;
            control.MouseMove += (s, e) =>
            {
                var info = GetInfo(owner, owner == control ? e.Location : owner.PointToClient(control.PointToScreen(e.Location)));
                // A super tip is flattened into its item texts, one per line. Title items look the
                // same as other lines, unlike DevExpress.
                string text = info == null ? null : info.SuperTip != null ? info.SuperTip.ToString() : info.Text;
                if (text == last) return;
                last = text;
                if (string.IsNullOrEmpty(text)) tip.Hide(control); else tip.Show(text, control, e.X + 12, e.Y + 18, tip.AutoPopDelay);
            };
            control.MouseLeave += (s, e) => { last = null; tip.Hide(control); };
        }

        public ToolTipControlInfo GetInfo(Control control, Point p)
        {
            var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, null, null, p);
            GetActiveObjectInfo?.Invoke(this, args);
            return args.Info;
        }

        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }

    public class DefaultToolTipController : Component
    {
        public DefaultToolTipController() { }
        public DefaultToolTipController(IContainer container) { container?.Add(this); }
        public ToolTipController DefaultController => ToolTipController.DefaultController;
        /// <summary>
        /// This does nothing, so HTML in tips is shown as plain text, unlike DevExpress.
        /// </summary>
        public void SetAllowHtmlText(Control control, DefaultBoolean value) { }
        public void SetToolTip(Control control, string text) => DefaultController.SetToolTip(control, text);
        /// <summary>
        /// The super tip is flattened to plain text lines and shown as an ordinary tool tip, unlike
        /// DevExpress, which draws its own formatted window.
        /// </summary>
        public void SetSuperTip(Control control, SuperToolTip tip) => DefaultController.SetToolTip(control, tip?.ToString());
    }

    /// <summary>Image list the designer fills with AddImage.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { } void ISupportInitialize.EndInit() { }
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        public List<Image> Images { get; } = new List<Image>();
        public Size ImageSize { get; set; } = new Size(16, 16);
        /// <summary>
        /// This is only stored. No images are loaded from it into Images, unlike DevExpress.
        /// </summary>
        public object ImageStream { get; set; }
        public void AddImage(Image image) => Images.Add(image);
        /// <summary>
        /// The name is dropped, so an image cannot be found by name later, unlike DevExpress.
        /// </summary>
        public void AddImage(Image image, string name) => Images.Add(image);
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>An SVG image kept as its bytes.</summary>
    public class SvgImage
    {
        public SvgImage() { }
        /// <summary>
        /// Only the bytes are kept. Width and Height stay zero instead of being read from the SVG,
        /// and nothing here can draw the image, unlike DevExpress.
        /// </summary>
        public SvgImage(System.IO.Stream stream) { var ms = new System.IO.MemoryStream(); stream.CopyTo(ms); Data = ms.ToArray(); }
        public byte[] Data { get; private set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public static SvgImage FromStream(System.IO.Stream stream) => new SvgImage(stream);
        public static SvgImage FromFile(string path) { using (var s = System.IO.File.OpenRead(path)) return new SvgImage(s); }
        public static implicit operator SvgImage(byte[] data) => data == null ? null : new SvgImage { Data = data };
    }
}

namespace DevExpress.Utils.Menu
{
    public interface IDXMenuManager { }
    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption) { Caption = caption; }
        public DXMenuItem(string caption, EventHandler click) : this(caption) { if (click != null) Click += click; }
        public DXMenuItem(string caption, EventHandler click, Image image) : this(caption, click) { Image = image; }
        public string Caption { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
        public event EventHandler Click;
        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }
    public class DXMenuCheckItem : DXMenuItem
    {
        public DXMenuCheckItem() { }
        public DXMenuCheckItem(string caption, bool check) : base(caption) { Checked = check; }
        public bool Checked { get; set; }
    }
    public class DXMenuItemCollection : List<DXMenuItem> { }
    public class DXPopupMenu : DXMenuItem
    {
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
    }
}

namespace DevExpress.Utils.Controls
{
    public enum SnapMode { None, OwnerControl, OwnerForm, OuterEdges, All }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>Wraps a Graphics for custom drawing.</summary>
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics g) { Graphics = g; }
        public GraphicsCache(PaintEventArgs e) { Graphics = e.Graphics; }
        public Graphics Graphics { get; }
        public SizeF CalcTextSize(string text, Font font) => Graphics.MeasureString(text ?? "", font);
        public void DrawImage(Image image, Rectangle bounds) { if (image != null) Graphics.DrawImage(image, bounds); }
        public void DrawImage(Image image, Point p) { if (image != null) Graphics.DrawImage(image, p); }
        public void DrawString(string text, Font font, Brush brush, Rectangle bounds) => Graphics.DrawString(text, font, brush, bounds);
        public void DrawString(string text, Font font, Brush brush, RectangleF bounds, StringFormat format) => Graphics.DrawString(text, font, brush, bounds, format);
        public void FillRectangle(Brush brush, Rectangle r) => Graphics.FillRectangle(brush, r);
        public void FillRectangle(Color color, Rectangle r) { using (var b = new SolidBrush(color)) Graphics.FillRectangle(b, r); }
        /// <summary>
        /// Each call gives a new brush that this cache never disposes, unlike DevExpress, which
        /// reuses cached brushes and releases them itself.
        /// </summary>
        public Brush GetSolidBrush(Color color) => new SolidBrush(color);
        /// <summary>
        /// This is empty and releases nothing, unlike DevExpress.
        /// </summary>
        public void Dispose() { }
    }
}

namespace DevExpress.Utils.Frames
{
    public class LabelInfoText { public string Text { get; set; } public object Tag { get; set; } }
    public class LabelInfoItemClickEventArgs : EventArgs
    {
        public LabelInfoItemClickEventArgs(LabelInfoText infoText) { InfoText = infoText; }
        public LabelInfoText InfoText { get; }
    }
    public delegate void LabelInfoItemClickEventHandler(object sender, LabelInfoItemClickEventArgs e);
}

namespace DevExpress.Utils.Behaviors
{
    public class BehaviorManager : Component, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { } void ISupportInitialize.EndInit() { }
        /// <summary>
        /// No behaviors can be attached to or run by this manager, unlike DevExpress.
        /// </summary>
        public BehaviorManager() { }
        public BehaviorManager(IContainer container) { container?.Add(this); }
    }
}
