// Stand-in for DevExpress WinForms (not served): DevExpress.Skins and DevExpress.UserSkins; skins are kept as named colours and elements.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using DevExpress.LookAndFeel;

namespace DevExpress.Skins
{
    public enum SkinProductId { Common, Editors, Grid, Bars, Docking, Ribbon, Tab, Form, Reports, Navigator, Scheduler }

    public class SkinColor { public Color BackColor { get; set; } public Color BackColor2 { get; set; } public Color ForeColor { get; set; } public Color SolidImageCenterColor { get; set; } }
    public class SkinPaddingEdges { public int Left { get; set; } public int Top { get; set; } public int Right { get; set; } public int Bottom { get; set; } }

    public class SkinElement
    {
        public SkinElement(string name) { ElementName = name; }
        public string ElementName { get; }
        public SkinColor Color { get; } = new SkinColor();
        public SkinPaddingEdges ContentMargins { get; } = new SkinPaddingEdges();
        public Dictionary<string, object> Properties { get; } = new Dictionary<string, object>();
    }

    public class SvgColor { public SvgColor(string name, Color value) { Name = name; Value = value; } public string Name { get; set; } public Color Value { get; set; } }
    public class SvgPalette { public List<SvgColor> Colors { get; } = new List<SvgColor>(); }

    /// <summary>The elements, colours and palettes of one product's skin.</summary>
    public class Skin
    {
        public const string DefaultSkinPaletteName = "DefaultSkinPalette";
        readonly Dictionary<string, SkinElement> elements = new Dictionary<string, SkinElement>();
        public Skin(string name) { Name = name; }
        public string Name { get; }
        /// <summary>
        /// An element the skin does not define is created empty and kept, so this indexer never
        /// gives null, unlike DevExpress, which returns null for such a name.
        /// </summary>
        public SkinElement this[string name] { get { if (!elements.TryGetValue(name, out var e)) elements[name] = e = new SkinElement(name); return e; } }
        public Dictionary<string, Color> Colors { get; } = new Dictionary<string, Color>();
        public Dictionary<string, object> Properties { get; } = new Dictionary<string, object>();
        public SvgPaletteDictionary SvgPalettes { get; } = new SvgPaletteDictionary();
    }
    public class SvgPaletteDictionary : Dictionary<string, SvgPalette>
    {
        public new SvgPalette this[string name] { get { if (!TryGetValue(name, out var p)) base[name] = p = new SvgPalette(); return p; } set => base[name] = value; }
    }

    public class SkinManager
    {
        static readonly Dictionary<(SkinProductId, string), Skin> skins = new Dictionary<(SkinProductId, string), Skin>();
        public static SkinManager Default { get; } = new SkinManager();
        public static bool AllowFormSkins { get; private set; }
        /// <summary>
        /// This only sets the flag that AllowFormSkins reads; no form draws a skinned title bar
        /// from it, unlike DevExpress.
        /// </summary>
        public static void EnableFormSkins() => AllowFormSkins = true;
        public static void DisableFormSkins() => AllowFormSkins = false;
        public List<Assembly> RegisteredAssemblies { get; } = new List<Assembly>();
        public void RegisterAssembly(Assembly assembly) { if (!RegisteredAssemblies.Contains(assembly)) RegisteredAssemblies.Add(assembly); }
        internal static Skin GetSkin(SkinProductId product, UserLookAndFeel lookAndFeel)
        {
            var key = (product, lookAndFeel?.ActiveSkinName ?? "");
            // Each product and skin name gets an empty Skin on first use. No skin data is loaded
            // from the registered assemblies, so its colours, properties and elements stay empty
            // until code sets them, unlike DevExpress.
            if (!skins.TryGetValue(key, out var s)) skins[key] = s = new Skin(key.Item2);
            return s;
        }
        public static SkinElement GetSkinElement(SkinProductId product, UserLookAndFeel lookAndFeel, string elementName) => GetSkin(product, lookAndFeel)[elementName];
    }

    public static class CommonSkins
    {
        public const string SkinForm = "Form", SkinButton = "Button", SkinTextBorder = "TextBorder";
        public static Skin GetSkin(UserLookAndFeel lookAndFeel) => SkinManager.GetSkin(SkinProductId.Common, lookAndFeel);
    }
    public static class GridSkins
    {
        public const string SkinGridLine = "GridLine", SkinGridGroupRow = "GroupRow", SkinGridEvenRow = "EvenRow", SkinGridOddRow = "OddRow", SkinGridRow = "GridRow";
        public static Skin GetSkin(UserLookAndFeel lookAndFeel) => SkinManager.GetSkin(SkinProductId.Grid, lookAndFeel);
    }
    public static class EditorsSkins
    {
        public const string SkinHyperlinkTextColor = "HyperlinkTextColor", SkinHyperlinkTextColorPressed = "HyperlinkTextColorPressed", SkinHyperlinkTextColorVisited = "HyperlinkTextColorVisited";
        public static Skin GetSkin(UserLookAndFeel lookAndFeel) => SkinManager.GetSkin(SkinProductId.Editors, lookAndFeel);
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins { public static void Register() => DevExpress.Skins.SkinManager.Default.RegisterAssembly(typeof(BonusSkins).Assembly); }
    /// <summary>Marker types of the product's own skin assemblies.</summary>
    public class gardatraGridSkin { }
    public class gardatraDokumentManagerSkin { }
}
