// Stand-in for DevExpress WinForms (not served): LookAndFeel, Skins, XtraCharts, XtraScheduler, DashboardCommon, Office.Services, XtraSplashScreen; only what the parts call.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; set; } = "";
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public UserLookAndFeel ActiveLookAndFeel => this;
        public string ActiveSkinName => SkinName;
        public event EventHandler StyleChanged;
        public static bool CompactUIMode { get; private set; }
        /// <summary>
        /// The updateOpenForms argument is ignored in this stub: only the static flag is stored and
        /// no open form is re-laid out, whereas DevExpress applies the compact mode to open forms
        /// when it is true.
        /// </summary>
        public static void ForceCompactUIMode(bool force, bool updateOpenForms) => CompactUIMode = force;
        public void SetSkinStyle(string skinName) { SkinName = skinName; StyleChanged?.Invoke(this, EventArgs.Empty); }
        public void SetDefaultStyle() { SkinName = ""; StyleChanged?.Invoke(this, EventArgs.Empty); }
        public void Assign(UserLookAndFeel source) { SkinName = source.SkinName; Style = source.Style; }
    }
    public class DefaultLookAndFeel : Component
    {
        public UserLookAndFeel LookAndFeel => UserLookAndFeel.Default;
    }
    public static class LookAndFeelHelper
    {
        /// <summary>
        /// Empty in this stub, so nothing is notified; DevExpress raises the default look-and-feel
        /// change for the controls that use it.
        /// </summary>
        public static void ForceDefaultLookAndFeelChanged() { }
    }
}

namespace DevExpress.XtraCharts
{
    public enum ViewType { Bar, StackedBar, FullStackedBar, SideBySideStackedBar, SideBySideFullStackedBar, Pie, Doughnut, NestedDoughnut, Funnel, Point, Bubble, Line, StepLine, Spline, ScatterLine, Swift, Area, StepArea, SplineArea, StackedArea, StackedStepArea, StackedSplineArea, FullStackedArea, FullStackedStepArea, FullStackedSplineArea, RangeArea, Stock, CandleStick, SideBySideRangeBar, RangeBar, SideBySideGantt, Gantt, PolarPoint, PolarLine, PolarArea, PolarRangeArea, PolarScatterLine, RadarPoint, RadarLine, RadarArea, RadarRangeArea, RadarScatterLine, Pie3D, Doughnut3D, Bar3D, Line3D, Area3D, Spline3D, Funnel3D, BoxPlot, Waterfall, Heatmap }

    public class PaletteEntry
    {
        public PaletteEntry(Color color) : this(color, color) { }
        public PaletteEntry(Color color, Color color2) { Color = color; Color2 = color2; }
        public Color Color { get; set; }
        public Color Color2 { get; set; }
    }

    /// <summary>A named list of series colours.</summary>
    public class Palette : List<PaletteEntry>
    {
        public Palette(string name) { Name = name; }
        public Palette(string name, PaletteScaleMode scaleMode) : this(name) { ScaleMode = scaleMode; }
        public string Name { get; }
        public PaletteScaleMode ScaleMode { get; set; }
        public void Add(Color color) => Add(new PaletteEntry(color));
        public void Add(Color color, Color color2) => Add(new PaletteEntry(color, color2));
    }
    public enum PaletteScaleMode { Repeat, Extrapolate }

    public class ChartControl : Control, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { } void ISupportInitialize.EndInit() { }
        public object DataSource { get; set; }
        public bool RefreshDataOnRepaint { get; set; } = true;
        public string PaletteName { get; set; }
        /// <summary>
        /// The stub control draws no series, so refreshing only repaints an empty control; a
        /// DevExpress ChartControl re-reads DataSource and renders the chart.
        /// </summary>
        public void RefreshData() => Invalidate();
    }
}

namespace DevExpress.XtraCharts.Designer
{
    public class ViewTypeGroup
    {
        public ViewTypeGroup(string name, IEnumerable<ViewType> viewTypes) { Name = name; ViewTypes = new List<ViewType>(viewTypes); }
        public string Name { get; }
        public List<ViewType> ViewTypes { get; }
    }
    public class ElementModel { }
    public class ChartModel : ElementModel { public SeriesCollectionModel Series { get; } = new SeriesCollectionModel(); }
    public class SeriesBaseModel : ElementModel { }
    public class SeriesCollectionModel : ElementModel { public bool ShowInStructureControl { get; set; } = true; public bool AllowAddChild { get; set; } = true; }
    public class AddElementMenuOptions { public bool ShowAddSeriesMenuItem { get; set; } = true; }

    public class ChartElementSelectingEventArgs : CancelEventArgs
    {
        public ChartElementSelectingEventArgs(ElementModel elementModel) { ElementModel = elementModel; }
        public ElementModel ElementModel { get; }
        public bool ShowDataTab { get; set; } = true;
    }
    public class PropertyDescriptorsCustomizingEventArgs : EventArgs
    {
        public PropertyDescriptorsCustomizingEventArgs(ElementModel elementModel, PropertyDescriptorCollection properties) { ElementModel = elementModel; Properties = properties; }
        public ElementModel ElementModel { get; }
        public PropertyDescriptorCollection Properties { get; }
    }
    public class ChartStructureChangingEventArgs : EventArgs
    {
        public ChartStructureChangingEventArgs(ChartModel chartModel) { ChartModel = chartModel; }
        public ChartModel ChartModel { get; set; }
    }

    /// <summary>Chart designer dialog over a ChartControl: shows the chart's properties in a property grid.</summary>
    public class ChartDesigner
    {
        readonly ChartControl chart;
        public ChartDesigner(object chart) { this.chart = chart as ChartControl; }
        public AddElementMenuOptions AddElementMenuOptions { get; set; } = new AddElementMenuOptions();
        public List<ViewTypeGroup> AvailableViewTypes { get; set; } = new List<ViewTypeGroup> { new ViewTypeGroup("All", (ViewType[])Enum.GetValues(typeof(ViewType))) };
        public bool ShowActualData { get; set; }
        public string Caption { get; set; }
        public event EventHandler<ChartElementSelectingEventArgs> ChartElementSelecting;
        public event EventHandler<PropertyDescriptorsCustomizingEventArgs> PropertyDescriptorsCustomizing;
        public event EventHandler<ChartStructureChangingEventArgs> ChartStructureUpdating;
        /// <summary>
        /// Unlike the DevExpress designer, this stub raises ChartElementSelecting and
        /// ChartStructureUpdating once each, on an empty ChartModel, before the window opens, and
        /// never raises PropertyDescriptorsCustomizing; it then shows only a property grid over the
        /// chart, which is left empty when the selecting handler sets Cancel.
        /// </summary>
        public DialogResult ShowDialog()
        {
            var model = new ChartModel();
            var select = new ChartElementSelectingEventArgs(model);
            ChartElementSelecting?.Invoke(this, select);
            ChartStructureUpdating?.Invoke(this, new ChartStructureChangingEventArgs(model));
            using (var form = new Form { Text = Caption ?? "Chart Designer", Width = 600, Height = 500, StartPosition = FormStartPosition.CenterScreen })
            {
                var grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = select.Cancel ? null : chart };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                form.Controls.Add(grid); form.Controls.Add(ok); form.AcceptButton = ok;
                return form.ShowDialog();
            }
        }
    }
}

namespace DevExpress.XtraScheduler
{
    /// <summary>A calendar appointment.</summary>
    public class Appointment
    {
        public object Id { get; set; }
        public string Subject { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public bool AllDay { get; set; }
        public object ResourceId { get; set; }
        public Dictionary<string, object> CustomFields { get; } = new Dictionary<string, object>();
    }
}

namespace DevExpress.DashboardCommon
{
    public interface IDashboardDataSource { string Name { get; set; } string ComponentName { get; set; } }
}

namespace DevExpress.Office.Services
{
    public interface IUriStreamService { void RegisterProvider(IUriStreamProvider provider); void UnregisterProvider(IUriStreamProvider provider); System.IO.Stream GetStream(string uri); }
    public interface IUriStreamProvider { System.IO.Stream GetStream(string uri); }
}

namespace DevExpress.Services
{
    /// <summary>Marker so `using DevExpress.Services;` resolves.</summary>
    internal static class ServicesNamespace { }
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>A wait window; SetCaption/SetDescription change its texts.</summary>
    public class WaitForm : DevExpress.XtraEditors.XtraForm
    {
        public virtual void SetCaption(string caption) { }
        public virtual void SetDescription(string description) { }
        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }

    public class DemoWaitForm : WaitForm
    {
        readonly Label caption = new Label { Dock = DockStyle.Top, Height = 24, Font = new Font(Control.DefaultFont, FontStyle.Bold), Text = "Please Wait" };
        readonly Label description = new Label { Dock = DockStyle.Fill, Text = "Loading ..." };
        public DemoWaitForm() { FormBorderStyle = FormBorderStyle.FixedSingle; ControlBox = false; ShowInTaskbar = false; ClientSize = new Size(260, 66); Controls.Add(description); Controls.Add(caption); }
        public override void SetCaption(string text) => caption.Text = text;
        public override void SetDescription(string text) => description.Text = text;
    }
}

namespace DevExpress.XtraSplashScreen
{
    using DevExpress.XtraWaitForm;
    public enum SplashFormStartPosition { Default, Manual, CenterScreen }

    /// <summary>Shows a wait form of the given type (a WaitForm) on the calling thread.</summary>
    public class SplashScreenManager
    {
        static Form form;
        public static SplashScreenManager Default { get; private set; }
        public static bool IsSplashFormVisible => form != null && form.Visible;

        public static void ShowForm(Type type) => ShowForm(null, type, true, true, false);
        public static void ShowForm(Form parent, Type type) => ShowForm(parent, type, true, true, false);
        public static void ShowForm(Form parent, Type type, bool useFadeIn, bool useFadeOut) => ShowForm(parent, type, useFadeIn, useFadeOut, false);
        public static void ShowForm(Form parent, Type type, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened)
            => ShowForm(parent, type, useFadeIn, useFadeOut, throwExceptionIfAlreadyOpened, SplashFormStartPosition.Default, Point.Empty);
        public static void ShowForm(Form parent, Type type, bool useFadeIn, bool useFadeOut, SplashFormStartPosition position)
            => ShowForm(parent, type, useFadeIn, useFadeOut, false, position, Point.Empty);
        public static void ShowForm(Form parent, Type type, bool useFadeIn, bool useFadeOut, SplashFormStartPosition position, Point location)
            => ShowForm(parent, type, useFadeIn, useFadeOut, false, position, location);
        /// <summary>
        /// DevExpress runs the splash form on its own thread; this stub creates and shows it on the
        /// calling thread and pumps messages with DoEvents so it paints, and both fade flags are
        /// ignored.
        /// </summary>
        public static void ShowForm(Form parent, Type type, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened, SplashFormStartPosition position, Point location)
        {
            if (form != null) { if (throwExceptionIfAlreadyOpened) throw new InvalidOperationException("Splash form has already been opened."); return; }
            form = type != null && typeof(Form).IsAssignableFrom(type) ? (Form)Activator.CreateInstance(type) : new DemoWaitForm();
            form.ShowInTaskbar = false;
            form.TopMost = true;
            form.StartPosition = position == SplashFormStartPosition.Manual ? FormStartPosition.Manual : FormStartPosition.CenterScreen;
            if (position == SplashFormStartPosition.Manual) form.Location = location;
            Default = new SplashScreenManager();
            if (parent != null && !parent.IsDisposed) form.Show(parent); else form.Show();
            Application.DoEvents();
        }
        public static void CloseForm() => CloseForm(false);
        public static void CloseForm(bool throwExceptionIfAlreadyClosed)
        {
            if (form == null) { if (throwExceptionIfAlreadyClosed) throw new InvalidOperationException("Splash form is not opened."); return; }
            form.Close(); form.Dispose(); form = null; Default = null;
        }
        /// <summary>
        /// The closing delay and parent form are ignored here, so the form closes at once.
        /// </summary>
        public static void CloseForm(bool throwExceptionIfAlreadyClosed, int closingDelay, Form parentForm) => CloseForm(throwExceptionIfAlreadyClosed);
        /// <summary>
        /// Unlike DevExpress, the call is not marshalled to a splash thread: the caption is set
        /// directly and DoEvents lets the label repaint.
        /// </summary>
        public void SetWaitFormCaption(string text) { (form as WaitForm)?.SetCaption(text); Application.DoEvents(); }
        public void SetWaitFormDescription(string text) { (form as WaitForm)?.SetDescription(text); Application.DoEvents(); }
    }
}

// Namespaces the parts import without using a type from them.
namespace DevExpress.Utils.Extensions
{
    public static class CollectionExtensions
    {
        /// <summary>Removes every item that matches <paramref name="predicate"/>.</summary>
        public static void Remove<T>(this System.Collections.Generic.ICollection<T> list, System.Func<T, bool> predicate)
        {
            foreach (var item in System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(list, predicate))) list.Remove(item);
        }
    }
}
namespace DevExpress.DataAccess.Sql { internal static class SqlNamespace { } }
namespace DevExpress.DataAccess.UI { internal static class UINamespace { } }
namespace DevExpress.XtraGrid.Localization { internal static class LocalizationNamespace { } }
namespace DevExpress.XtraGrid.Filter { internal static class FilterNamespace { } }
namespace DevExpress.XtraPrinting.Native { internal static class NativeNamespace { } }
namespace DevExpress.XtraRichEdit.Fields.Expression { internal static class ExpressionNamespace { } }
namespace DevExpress.XtraEditors.Popup { internal static class PopupNamespace { } }
namespace DevExpress.XtraEditors.Drawing { internal static class DrawingNamespace { } }
namespace DevExpress.XtraEditors.Columns { internal static class ColumnsNamespace { } }

namespace DevExpress.XtraEditors.CustomEditor
{
    public class AnyControlEditViewInfo { public System.Drawing.Rectangle Bounds { get; set; } }

    /// <summary>A control shown inside an AnyControlEdit.</summary>
    public interface IAnyControlEdit
    {
        object EditValue { get; set; }
        event System.EventHandler EditValueChanged;
        System.Drawing.Size CalcSize(System.Drawing.Graphics g);
        void Draw(DevExpress.Utils.Drawing.GraphicsCache cache, AnyControlEditViewInfo viewInfo);
        string GetDisplayText(object editValue);
        bool IsNeededKey(System.Windows.Forms.KeyEventArgs e);
        bool AllowClick(System.Drawing.Point point);
        bool SupportsDraw { get; }
        bool AllowBorder { get; }
        void SetupAsDrawControl();
        void SetupAsEditControl();
        bool AllowBitmapCache { get; }
    }
}
