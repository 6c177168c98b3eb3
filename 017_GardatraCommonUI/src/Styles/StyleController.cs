/*
 * Holds the application's style values and pushes them into DevExpress skins. The constructor
 * fills seven style-definition objects with built-in colors. Init then runs in phases. The System
 * phase resolves the skin name from APConfig.xml, falling back to DEFAULT_SKIN_GARDATRA, then
 * activates that skin, registers two custom skin assemblies and, for the default skin only,
 * adjusts its SVG palette. The User phase picks the user's palette name from AP_user.xdb, overlays
 * matching colors, a bool and a padding from Skin.xml onto the definition objects, then copies
 * selected values into grid, editor and docking skin elements and loads button images. The
 * ViewLoaded phase repeats only the copying and image loading.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils.Svg;
using DevExpress.XtraCharts;
using Gardatra.CommonUI.Properties;
using ValnoRo;
using ValnoRo.Logging.Interfaces;
using ValnoRo.Permissions.Interfaces;
using DevExpress.Utils;
using DevExpress.UserSkins;
using ValnoRo.Styles.Interfaces;
using ValnoRo.Styles.Classes;

namespace Gardatra.CommonUI.Styles
{
    /// <summary>
    /// One instance holds mutable style state. Each Init phase reads and writes that state in
    /// place, so every consumer of this controller sees whatever the last Init pass left in the
    /// definition objects.
    /// </summary>
    public class StyleController : IStyleController
    {
        /// <summary>
        /// Palette name that ReadPaletteSettings treats as the default, compared ignoring case.
        /// Both this name and an empty user setting lead to the skin-specific palette lookup.
        /// </summary>
        public const string DEFAULT_PALETTE = "Standard";
        /// <summary>
        /// Fallback skin name when APConfig.xml gives none. IsDefaultSkin and SetPallet compare
        /// against it case-sensitively, so only an exact match gets compact mode and the palette
        /// tweaks.
        /// </summary>
        public const string DEFAULT_SKIN_GARDATRA = "WXI";

        /// <summary>
        /// Both image setters build their folder from EDITORBUTTON_PATHNAME plus the skin name,
        /// giving SystemPath/Bitmaps/&lt;SkinName&gt;.
        /// </summary>
        public const string EDITORBUTTON_PATHNAME = "Bitmaps";
        public const string COMBOBUTTON_PATHNAME = "Bitmaps";

        public const string EDITORBUTTON_FILENAME = "editorbutton.png";
        public const string COMBOBUTTON_FILENAME = "combobutton.png";

        /// <summary>
        /// Files with these names in the skin's image folder replace the embedded input-mask button
        /// images in SetButtonImagesInputmask.
        /// </summary>
        public const string EM_MAIL_BUTTON_FILENAME = "em_mailbutton.png";
        public const string EM_PHONE_BUTTON_FILENAME = "em_phonebutton.png";
        public const string EM_CALC_BUTTON_FILENAME = "em_calcbutton.png";
        public const string EM_WEBBROWSER_BUTTON_FILENAME = "em_webbrowserbutton.png";
        public const string EM_APPRUN_BUTTON_FILENAME = "em_apprunbutton.png";
        public const string EM_PLZ_BUTTON_FILENAME = "em_plzbutton.png";
        public const string EM_SKYPE_BUTTON_FILENAME = "em_skypebutton.png";
        public const string EM_AI_SUMMARIZE_BUTTON_FILENAME = "ai_summarize.png";
        public const string EM_AI_EXPAND_BUTTON_FILENAME = "ai_expand.png";

        /// <summary>
        /// Files with these names in the same folder replace the embedded grid button images in
        /// SetButtonImagesGridControl.
        /// </summary>
        public const string GC_MAIL_BUTTON_FILENAME = "gc_mailbutton.png";
        public const string GC_PHONE_BUTTON_FILENAME = "gc_phonebutton.png";
        public const string GC_CALC_BUTTON_FILENAME = "gc_calcbutton.png";
        public const string GC_WEBBROWSER_BUTTON_FILENAME = "gc_webbrowserbutton.png";
        public const string GC_APPRUN_BUTTON_FILENAME = "gc_apprunbutton.png";
        public const string GC_PLZ_BUTTON_FILENAME = "gc_plzbutton.png";
        public const string GC_SKYPE_BUTTON_FILENAME = "gc_skypebutton.png";

        /// <summary>
        /// An empty string means the skin name has not been resolved yet. The SkinName getter fills
        /// it on first read.
        /// </summary>
        private string _skinName = "";
        /// <summary>
        /// Both custom skin names stay empty unless the matching assembly registration in SetSkin
        /// finishes without throwing.
        /// </summary>
        private string _myGardatraGridSkin = "";
        private string _myGardatraDokumentManagerSkin = "";

        #region IStyleController Members

        /// <summary>
        /// These definition objects are created once in the constructor and never replaced. Palette
        /// reading and the image setters change their properties in place, so references handed out
        /// earlier also see the results of later Init passes.
        /// </summary>
        public StyleDefinitionCommon Common { get; private set; }
        public StyleDefinitionDiagram Diagram { get; private set; }
        public StyleDefinitionTable Grid { get; private set; }
        public StyleDefinitionInputmask InputMask { get; private set; }
        public StyleDefinitionRegister Register { get; private set; }
        public StyleDefinitionScheduler Scheduler { get; private set; }

        /// <summary>
        /// Resolved on first read and then cached. GetSkin never returns an empty string, so
        /// APConfig.xml is read at most once per instance, even if the file changes afterwards.
        /// </summary>
        public string SkinName 
        {
            get 
            {
                if (string.IsNullOrEmpty(_skinName)) 
                {
                    _skinName = GetSkin();
                }
                return _skinName;
            }
        }

        /// <summary>
        /// Holds the fixed name set in RegisterGardatraGridSkin once registration succeeded,
        /// otherwise an empty string.
        /// </summary>
        public string MyGardatraGridSkin
        {
            get
            {
                return _myGardatraGridSkin;
            }
        }

        public string MyGardatraDokumentManagerSkin
        {
            get
            {
                return _myGardatraDokumentManagerSkin;
            }
        }

        /// <summary>
        /// Reads the cached field rather than SkinName, so this is false until SkinName has been
        /// read once. During the System phase, SetSkin(SkinName) evaluates SkinName before SetSkin
        /// checks this property, so the field is filled in time.
        /// </summary>
        public bool IsDefaultSkin
        {
            get { return _skinName == DEFAULT_SKIN_GARDATRA; }
        }

        /// <summary>
        /// Starts at six identical grays and takes its colors from the $ColorType_Splitter1 to
        /// $ColorType_Splitter6 palette keys.
        /// </summary>
        public StyleDefinitionSplitter Splitter { get; private set; }

        #endregion

        /// <summary>
        /// Fills every definition object with built-in values, so later palette and skin code can
        /// assign into them without null checks, even when no palette file exists.
        /// </summary>
        public StyleController()
        {
            SetDefaulValues();
        }

        #region IStyleController Members

        /// <summary>
        /// System applies the skin and its palette tweaks. User rereads the palette XML and then
        /// pushes the values into the skin elements and button images. ViewLoaded reapplies the
        /// current values without reading any file.
        /// </summary>
        public void Init(InitializationMode mode)
        {
            // Within User, ReadPaletteSettings must run before SetSkinElements and the image
            // setters, because those copy from the objects the palette has just updated.
            // SetSkinElements edits whatever skin UserLookAndFeel.Default uses at that moment, so
            // the configured skin is the one changed only if System ran first. Any other mode
            // value does nothing.
            switch (mode)
            {
                case InitializationMode.System:
                    // SetSkin comes first: it activates the skin whose palette SetPallet then
                    // edits.
                    SetSkin(SkinName);
                    SetPallet(SkinName);
                    break;
                case InitializationMode.User:
                    ReadPaletteSettings();
                    SetSkinElements();
                    SetButtonImagesGridControl();
                    SetButtonImagesInputmask();
                    break;
                case InitializationMode.ViewLoaded:
                    // No XML is read here, so a palette change on disk is only picked up by a
                    // later User pass.
                    SetSkinElements();
                    SetButtonImagesGridControl();
                    SetButtonImagesInputmask();
                    break;
            }
        }

        #endregion

        #region DiagramPalette

        /// <summary>
        /// Builds a new chart palette on each call, with ten fixed colors in a fixed order. It does
        /// not read the Diagram definition colors, so Skin.xml has no effect on it.
        /// </summary>
        public DevExpress.XtraCharts.Palette CreateGardatra2022ColorPalette()
        {
            DevExpress.XtraCharts.Palette gardatraPalette2022 = new DevExpress.XtraCharts.Palette("gardatra Fresh");

            // Hinzufügen der Farben
            gardatraPalette2022.Add(Color.FromArgb(52, 211, 153));    // Emerald
            gardatraPalette2022.Add(Color.FromArgb(34, 211, 238));    // Cyan
            gardatraPalette2022.Add(Color.FromArgb(96, 165, 250));    // Sky
            gardatraPalette2022.Add(Color.FromArgb(167, 139, 250));   // Purple
            gardatraPalette2022.Add(Color.FromArgb(232, 121, 249));   // Fuchsia
            gardatraPalette2022.Add(Color.FromArgb(251, 113, 133));   // Rose
            gardatraPalette2022.Add(Color.FromArgb(148, 163, 184));   // Slate
            gardatraPalette2022.Add(Color.FromArgb(163, 230, 53));    // Lime
            gardatraPalette2022.Add(Color.FromArgb(74, 222, 128));    // Green
            gardatraPalette2022.Add(Color.FromArgb(251, 191, 36));    // Amber

            return gardatraPalette2022;
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Acts only when the skin is exactly DEFAULT_SKIN_GARDATRA. It walks the default SVG
        /// palette of the active common skin and overwrites six named entries with fixed values.
        /// Entries with other names keep their skin-defined colors, and a listed name that is
        /// absent from the palette is simply never set.
        /// </summary>
        private void SetPallet(string skinName)
        {
            if (skinName.Equals(DEFAULT_SKIN_GARDATRA))
            {
                foreach (var color in CommonSkins.GetSkin(UserLookAndFeel.Default).SvgPalettes[Skin.DefaultSkinPaletteName].Colors)
                {
                    if (color.Name == "Foreground 25")
                    {
                        color.Value = Color.FromArgb(118, 118, 118);
                        continue;
                    }
                    if (color.Name == "Foreground 50")
                    {
                        color.Value = Color.FromArgb(96, 96, 96);
                        continue;
                    }
                    if (color.Name == "Edit Background -100")
                    {
                        color.Value = Color.FromArgb(186, 224, 225);
                        continue;
                    }
                    if (color.Name == "Edit Foreground 25")
                    {
                        color.Value = Color.FromArgb(118, 118, 118);
                        continue;
                    }
                    if (color.Name == "Primary Foreground 25")
                    {
                        color.Value = Color.FromArgb(208, 208, 208);
                        continue;
                    }
                    if (color.Name == "Gray")
                    {
                        color.Value = Color.FromArgb(192, 192, 192);
                        continue;
                    }
                }

                // Raises a look-and-feel change so controls pick up the edited palette colors. It
                // sits inside the if, so other skins trigger no change.
                DevExpress.LookAndFeel.LookAndFeelHelper.ForceDefaultLookAndFeelChanged();
            }
        }

        /// <summary>
        /// Turns one palette RGB text into a Color, trying four forms in turn: a $-prefixed system
        /// color name, the literal "-1", a comma-separated R,G,B triple, or one of nine English
        /// color names. Everything unrecognized ends at Color.Empty. The text must not be null,
        /// because StartsWith is called on it. ReadPalette only passes non-empty values.
        /// </summary>
        private Color GetColorFromString(string colorValue)
        {
            //  Kann schon mal $COLOR_3DFACE enthalten müssen wir behandeln
            if (colorValue.StartsWith("$"))
            {
                // Example: "$COLOR_WINDOW" becomes "COLOR_WINDOW" and returns SystemColors.Window.
                // COLOR_SCROLLBAR also maps to Window, and COLOR_WINDOWTEXT maps to WindowText.
                // Every other listed name returns ButtonFace. An unlisted name leaves the switch
                // and reaches the final Color.Empty.
                colorValue = colorValue.Substring(1);
                switch (colorValue)
                {
                    case "COLOR_3DFACE":
                        return SystemColors.ButtonFace;
                    case "COLOR_WINDOW":
                        return SystemColors.Window;
                    case "COLOR_WINDOWTEXT":
                        return SystemColors.WindowText;
                    case "COLOR_SCROLLBAR":
                        return SystemColors.Window;
                    case "COLOR_BACKGROUND":
                        return SystemColors.ButtonFace;
                    case "COLOR_ACTIVECAPTION":
                        return SystemColors.ButtonFace;
                    case "COLOR_INACTIVECAPTION":
                        return SystemColors.ButtonFace;
                    case "COLOR_MENU":
                        return SystemColors.ButtonFace;
                    case "COLOR_WINDOWFRAME":
                        return SystemColors.ButtonFace;
                    case "COLOR_MENUTEXT":
                        return SystemColors.ButtonFace;
                    case "COLOR_CAPTIONTEXT":
                        return SystemColors.ButtonFace;
                    case "COLOR_ACTIVEBORDER":
                        return SystemColors.ButtonFace;
                    case "COLOR_INACTIVEBORDER":
                        return SystemColors.ButtonFace;
                    case "COLOR_APPWORKSPACE":
                        return SystemColors.ButtonFace;
                    case "COLOR_HIGHLIGHT":
                        return SystemColors.ButtonFace;
                    case "COLOR_HIGHLIGHTTEXT":
                        return SystemColors.ButtonFace;
                    case "COLOR_BTNSHADOW":
                        return SystemColors.ButtonFace;
                    case "COLOR_GRAYTEXT":
                        return SystemColors.ButtonFace;
                    case "COLOR_BTNTEXT":
                        return SystemColors.ButtonFace;
                    case "COLOR_INACTIVECAPTIONTEXT":
                        return SystemColors.ButtonFace;
                    case "COLOR_BTNHIGHLIGHT":
                        return SystemColors.ButtonFace;
                }
            } //  Oder noch Grau wie -1 meist als Backcolor gedacht
            else if (colorValue == "-1")
            {
                // This is the same value as the fallback at the end, so "-1" and unparsable text
                // both leave the target property empty rather than at its default.
                return Color.Empty;
            }
            //  Wird es wohl schon im Format Red,Green,Blue enthalten
            else if (colorValue.Contains(","))
            {
                // Example: "52, 211, 153" gives Color.FromArgb(52, 211, 153). int.TryParse accepts
                // the spaces around each number.
                var colorvals = colorValue.Split(',')
                            .Select(part => int.TryParse(part, out int number) ? number : -1)
                            .ToArray();
                // Examples: "300,0,0" splits into three numbers but fails the 0-255 check. "1,2"
                // has only two parts. "x,1,2" turns x into -1. "1,2,3,4" has four parts, so no
                // alpha can be given. All four fall through to Color.Empty.
                if (colorvals.Length == 3)
                {
                    if (colorvals.All(number => number >= 0 && number <= 255))
                        return Color.FromArgb(colorvals[0], colorvals[1], colorvals[2]);
                }
            } //  .. ansonsten einige Namen von der CSS-Seite
            else
            {
                // Names match ignoring case but without trimming, so "grey" gives Color.Gray while
                // " Grey" and the spelling "Gray" give Color.Empty. "Green" maps to Color.Green,
                // which is (0, 128, 0), not (0, 255, 0).
                if (colorValue.Equals("Black", StringComparison.InvariantCultureIgnoreCase))
                    return Color.Black;
                else if (colorValue.Equals("White", StringComparison.InvariantCultureIgnoreCase))
                    return Color.White;
                else if (colorValue.Equals("Red", StringComparison.InvariantCultureIgnoreCase))
                    return Color.Red;
                else if (colorValue.Equals("Green", StringComparison.InvariantCultureIgnoreCase))
                    return Color.Green;
                else if (colorValue.Equals("Blue", StringComparison.InvariantCultureIgnoreCase))
                    return Color.Blue;
                else if (colorValue.Equals("Yellow", StringComparison.InvariantCultureIgnoreCase))
                    return Color.Yellow;
                else if (colorValue.Equals("Magenta", StringComparison.InvariantCultureIgnoreCase))
                    return Color.Magenta;
                else if (colorValue.Equals("Grey", StringComparison.InvariantCultureIgnoreCase))
                    return Color.Gray;
                else if (colorValue.Equals("DarkGrey", StringComparison.InvariantCultureIgnoreCase))
                    return Color.DarkGray;
            }
            
            // Every unmatched case of the four branches lands here.
            return Color.Empty;
        }

        /// <summary>
        /// Returns the configured skin name, or DEFAULT_SKIN_GARDATRA when the config file, element or
        /// attribute is missing or empty.
        /// </summary>
        private string GetSkin()
        {
            string skin = string.Empty;
            try
            {

                // ReadConfigSkin already turns its own exceptions into an empty string. Anything
                // still thrown is dropped here without logging and ends in the default name below.
                skin = ReadConfigSkin();
            }
            catch
            {
                // ignored
            }

            if (string.IsNullOrEmpty(skin))
            {
                skin = DEFAULT_SKIN_GARDATRA;
            }

            return skin;
        }

        /// <summary>
        /// Reads SystemPath/APConfig.xml and returns the Value attribute of the
        /// Root/Application/SkinName/Name element exactly as written, with no trimming or case
        /// change. A missing file, element or attribute gives an empty string, and so does any
        /// exception such as malformed XML, which is swallowed without logging.
        /// </summary>
        private string ReadConfigSkin()
        {
            try
            {
                string skinName = "";

                string filePathName = Path.Combine(GardatraMain.SystemPath, "APConfig.xml");
                if (File.Exists(filePathName))
                {
                    XDocument document = XDocument.Load(filePathName);

                    // XPathSelectElement returns the first match, so when several Name elements
                    // exist only the first one counts.
                    XElement thisElement = document.XPathSelectElement("Root/Application/SkinName/Name");
                    if (thisElement != null)
                    {
                        XAttribute thisAttribute = thisElement.Attribute("Value");
                        skinName = thisAttribute != null ? thisAttribute.Value : "";
                    }
                }

                return skinName;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Overlays one Palette entry from SystemPath/Skin.xml onto the definition objects. With a
        /// skin given, it needs both Name and Skin to match. Without one, it needs the Name and no
        /// Skin attribute at all, so skin-specific and generic entries never stand in for each
        /// other. Values absent from the palette keep their previous state, so repeated User passes
        /// accumulate rather than reset. An exception from XDocument.Load is not caught in this
        /// method.
        /// </summary>
        private void ReadPalette(string paletteName, string skin = null)
        {
            string filePathName = Path.Combine(GardatraMain.SystemPath, "Skin.xml");

            if (File.Exists(filePathName))
            {
                XDocument document = XDocument.Load(filePathName);

                string xpath;
                // Skin wurde in der Palette definiert
                if (!string.IsNullOrEmpty(skin))
                {
                    // Example: paletteName "Standard" and skin "WXI" give
                    // Palettes/Palette[@Name='Standard' and @Skin='WXI']. XPath compares attribute
                    // text exactly, so letter case must match.
                    xpath = $"Palettes/Palette[@Name='{paletteName}' and @Skin='{skin}']";
                }
                else
                {
                    xpath = $"Palettes/Palette[@Name='{paletteName}' and not(@Skin)]";
                }

                XElement paletteSettings = document.XPathSelectElement(xpath);
                if (paletteSettings != null)
                {
                    //  Farben auslesen...
                    foreach (XElement color in paletteSettings.XPathSelectElements("Colors/Color"))
                    {
                        // Each Colors/Color child needs a Name and a non-empty RGB attribute, or
                        // it is skipped. Entries are applied in document order, so a later entry
                        // with the same Name overwrites an earlier one.
                        XAttribute name = color.Attribute("Name");
                        XAttribute rgb = color.Attribute("RGB");

                        if (name != null && rgb != null && !string.IsNullOrEmpty(rgb.Value))
                        {
                            SetColorFromPalette(name.Value, rgb.Value);
                        }
                    }

                    foreach (XElement boolElement in paletteSettings.XPathSelectElements("Settings/bool"))
                    {
                        // Settings/bool entries follow the same pattern. SetBoolFromPalette
                        // understands only one name and ignores the rest.
                        XAttribute name = boolElement.Attribute("Name");
                        XAttribute value = boolElement.Attribute("Value");

                        if (name != null && value != null && !string.IsNullOrEmpty(value.Value))
                        {
                            SetBoolFromPalette(name.Value, value.Value);
                        }
                    }

                    foreach (XElement paddingElement in paletteSettings.XPathSelectElements("Settings/padding"))
                    {
                        // All four sides must be present and not blank. A blank or missing side
                        // skips the whole entry; it does not keep that one side's old value.
                        XAttribute name = paddingElement.Attribute("Name");
                        XAttribute top = paddingElement.Attribute("top");
                        XAttribute bottom = paddingElement.Attribute("bottom");
                        XAttribute left = paddingElement.Attribute("left");
                        XAttribute right = paddingElement.Attribute("right");

                        if (name != null && top != null && !string.IsNullOrWhiteSpace(top.Value)
                                         && bottom != null && !string.IsNullOrWhiteSpace(bottom.Value)
                                         && left != null && !string.IsNullOrWhiteSpace(left.Value)
                                         && right != null && !string.IsNullOrWhiteSpace(right.Value))
                        {
                            // The attributes are read in top/bottom/left/right order but passed as
                            // left, top, right, bottom, the parameter order of
                            // SetPaddingFromPalette and of the Padding constructor.
                            SetPaddingFromPalette(name.Value, left.Value, top.Value, right.Value, bottom.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the name GridCellPadding is recognized, and all four sides must parse as integers,
        /// or Grid.CellPadding stays unchanged. Example: top="2", bottom="2", left="6", right="6"
        /// gives Padding(6, 2, 6, 2), which is left 6, top 2, right 6, bottom 2. int.TryParse
        /// accepts surrounding spaces and a sign, so " 3 " works.
        /// </summary>
        private void SetPaddingFromPalette(string name, string left, string top, string right, string bottom)
        {
            if (name == "GridCellPadding"
                && int.TryParse(top, out int iTop)
                && int.TryParse(left, out int iLeft)
                && int.TryParse(right, out int iRight)
                && int.TryParse(bottom, out int iBottom))
            {
                System.Windows.Forms.Padding thisPadding = new System.Windows.Forms.Padding(iLeft, iTop, iRight, iBottom);
                Grid.CellPadding = thisPadding;
            }
        }

        /// <summary>
        /// Only ShowInputControlBorderInView is recognized. bool.TryParse accepts "true" or "false"
        /// in any case with surrounding spaces, but not "1" or "yes". An unparsable value leaves
        /// the current setting.
        /// </summary>
        private void SetBoolFromPalette(string name, string value)
        {
            if (name == "ShowInputControlBorderInView"
                && bool.TryParse(value, out bool isShowBorder))
            {
                InputMask.ShowControlBorderInView = isShowBorder;
            }
        }

        /// <summary>
        /// Decides which Skin.xml palette to apply. An empty user setting, or DEFAULT_PALETTE in
        /// any letter case, takes the skin-specific path. Any other name is looked up as a generic
        /// palette. Example: "standard" reads the Standard palette for the current skin. "Dark"
        /// reads Name='Dark' without a Skin attribute, so a Dark entry that carries a Skin
        /// attribute would not match.
        /// </summary>
        private void ReadPaletteSettings()
        {
            string paletteName = ReadUserPalette();
            if (string.IsNullOrEmpty(paletteName)
                || string.Compare(paletteName, StyleController.DEFAULT_PALETTE, StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                // A default palette is looked up with a Skin attribute, which is always set here:
                // the configured skin, or DEFAULT_SKIN_GARDATRA when none is configured. An entry
                // without a Skin attribute is therefore never picked for the default palette.
                ReadPalette(StyleController.DEFAULT_PALETTE, 
                            SkinName != StyleController.DEFAULT_SKIN_GARDATRA ? SkinName : StyleController.DEFAULT_SKIN_GARDATRA);
            }
            else
            {
                // Passing no skin makes ReadPalette require a palette without a Skin attribute.
                ReadPalette(paletteName);
            }
        }

        /// <summary>
        /// Returns the Value attribute of package/TSystem/TSettings/TUserPalette from
        /// UserPath/&lt;current user name&gt;/AP_user.xdb. Having no current user, no file, no
        /// element or no attribute each yields an empty string, which the caller treats as the
        /// default palette.
        /// </summary>
        private string ReadUserPalette()
        {
            try
            {
                IPermissionController pc = GardatraMain.Container.ResolveType<IPermissionController>();
                if (!string.IsNullOrEmpty(pc.CurrentUserName))
                {
                    string filePathName = Path.Combine(Path.Combine(GardatraMain.UserPath, pc.CurrentUserName), "AP_user.xdb");
                    if (File.Exists(filePathName))
                    {
                        XDocument document = XDocument.Load(filePathName);

                        XElement paletteElement = document.XPathSelectElement("package/TSystem/TSettings/TUserPalette");
                        if (paletteElement != null && paletteElement.Attribute("Value") != null)
                        {
                            XAttribute paletteAttr = paletteElement.Attribute("Value");
                            if (paletteAttr != null)
                            {
                                return paletteAttr.Value;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, whether resolving the permission controller from the container or
                // loading the XML, is logged as an error and also yields an empty string, so the
                // default palette applies.
                GardatraMain.Logger.Error("Gardatra.CommonUI.Styles.StyleController.ReadUserPalette() ", ex);
            }
            return string.Empty;
        }


        /// <summary>
        /// Maps one palette color name onto one definition property, converting the text through
        /// GetColorFromString. Names are compared exactly, case and any leading $ included, so a
        /// Name in Skin.xml must equal a case label character for character. Unknown names change
        /// nothing. A known name with unparsable text still assigns, writing Color.Empty over the
        /// previous value.
        /// </summary>
        private void SetColorFromPalette(string colorName, string colorRgbValue)
        {
            switch (colorName)
            {
                case "$ColorType_Background":
                    Common.BackColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_EditBackground":
                    InputMask.EditBackColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_LabelText":
                    Common.LabelTextColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_ReadOnlyBackground":
                    InputMask.EditWriteProtectedBackColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_Queried":
                    Grid.QueriedRecordFontColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_Selection":
                    Grid.SelectedRowBackColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_Text":
                    InputMask.EditFontColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_TableAlternateLine":
                    // RowOddBackColor, together with RowBackColor set further down, is copied into
                    // the grid skin's odd and even row elements by SetSkinElements.
                    Grid.RowOddBackColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_SortColumn":
                    Grid.SortedColumnColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_BorderColor":
                    // BorderColor also becomes the grid line color in SetSkinElements.
                    Common.BorderColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_LinkColor":
                    // LinkColor feeds all three hyperlink color states of the editor skin in
                    // SetSkinElements.
                    Common.LinkColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_DiagramColPal1":
                    // The seven diagram colors are kept on Diagram only;
                    // CreateGardatra2022ColorPalette uses its own list.
                    Diagram.ColorPalette1 = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_DiagramColPal2":
                    Diagram.ColorPalette2 = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_DiagramColPal3":
                    Diagram.ColorPalette3 = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_DiagramColPal4":
                    Diagram.ColorPalette4 = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_DiagramColPal5":
                    Diagram.ColorPalette5 = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_DiagramColPal6":
                    Diagram.ColorPalette6 = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_DiagramColPal7":
                    Diagram.ColorPalette7 = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_ReadOnlyFontColor":
                    InputMask.EditWriteProtectedFontColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_ZipFieldBackColor":
                    InputMask.ZipFieldBackColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_RegisterBackColor":
                    Register.BackColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_RegisterBarColor":
                    Register.BarColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_RegisterColPal1":
                    // Register has eight palette slots, one more than Diagram, each set by its own
                    // key.
                    Register.ColorPalette1 = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_RegisterColPal2":
                    Register.ColorPalette2 = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_RegisterColPal3":
                    Register.ColorPalette3 = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_RegisterColPal4":
                    Register.ColorPalette4 = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_RegisterColPal5":
                    Register.ColorPalette5 = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_RegisterColPal6":
                    Register.ColorPalette6 = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_RegisterColPal7":
                    Register.ColorPalette7 = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_RegisterColPal8":
                    Register.ColorPalette8 = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_RegisterTabColor":
                    Register.TabColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_RegisterTabSelectedColor1":
                    Register.TabSelectedColor1 = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_RegisterTabSelectedColor2":
                    Register.TabSelectedColor2 = GetColorFromString(colorRgbValue);
                    break;
                case "ColorType_RegisterSlashColor":
                    Register.TabSlashColor = GetColorFromString(colorRgbValue);
                    break;
                case "ColorType_RegisterTabSelectedForeColor":
                    Register.TabSelectedForeColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_Splitter1":
                    // All six splitter colors start at the same gray, so a palette can tell them
                    // apart only by setting these keys.
                    Splitter.Color1 = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_Splitter2":
                    Splitter.Color2 = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_Splitter3":
                    Splitter.Color3 = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_Splitter4":
                    Splitter.Color4 = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_Splitter5":
                    Splitter.Color5 = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_Splitter6":
                    Splitter.Color6 = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_GridGroupStandardBackColor":
                    // The group standard colors are copied into the grid group row skin element by
                    // SetSkinElements.
                    Grid.GroupStandardBackColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_GridGroupStandardFontColor":
                    Grid.GroupStandardFontColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_GridInactiveRecordFontColor":
                    Grid.InactiveRecordFontColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_GridRowHideSelectionFontColor":
                    Grid.RowHideSelectionFontColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_GridRowHideSelectionBackColor":
                    Grid.RowHideSelectionBackColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_GridGroupSelectionFontColor":
                    Grid.GroupSelectionFontColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_GridGroupSelectionBackColor":
                    Grid.GroupSelectionBackColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_AutoFilterRowFocusedCellBackColor":
                    Grid.AutoFilterRowFocusedCellBackColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_AutoFilterRowFocusedRowBackColor":
                    Grid.AutoFilterRowFocusedRowBackColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_AutoFilterRowDefaultBackColor":
                    Grid.AutoFilterRowDefaultBackColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_AutoFilterRowDefaultFontColor":
                    Grid.AutoFilterRowDefaultFontColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_AutoFilterRowFocusedCellFontColor":
                    Grid.AutoFilterRowFocusedCellFontColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_AutoFilterRowFocusedRowFontColor":
                    Grid.AutoFilterRowFocusedRowFontColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_GridRowBackColor":
                    Grid.RowBackColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_GridRowFontColor":
                    Grid.RowFontColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_GridSelectedRowFontColor":
                    Grid.SelectedRowFontColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_GridToolbarFilterLableFontColor":
                    Grid.ToolbarFilterLableFontColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_GridWriteProtectedRecordFontColor":
                    Grid.WriteProtectedRecordFontColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_SchedulerHoliday":
                    // Scheduler keys cover holiday, cell and border shades, followed by
                    // appointment backgrounds for the first to twelfth calendar.
                    Scheduler.Holiday = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_SchedulerCell":
                    Scheduler.Cell = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_SchedulerCellBorder":
                    Scheduler.CellBorder = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_SchedulerCellBorderDarkr":
                    Scheduler.CellBorderDark = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_SchedulerCellLight":
                    Scheduler.CellLight = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_SchedulerCellLightBorder":
                    Scheduler.CellLightBorder = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_SchedulerCellLightBorderDark":
                    Scheduler.CellLightBorderDark = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_SchedulerFirstCallenderAppointmentsBackColor":
                    Scheduler.FirstCalendarAppointmentsBackColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_SchedulerSecondCallenderAppointmentsBackColor":
                    Scheduler.SecondCalendarAppointmentsBackColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_SchedulerThirdCalendarAppointmentsBackColor":
                    Scheduler.ThirdCalendarAppointmentsBackColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_SchedulerFourthCalendarAppointmentsBackColor":
                    Scheduler.FourthCalendarAppointmentsBackColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_SchedulerFifthCalendarAppointmentsBackColor":
                    Scheduler.FifthCalendarAppointmentsBackColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_SchedulerSixthCalendarAppointmentsBackColor":
                    Scheduler.SixthCalendarAppointmentsBackColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_SchedulerSeventhCalendarAppointmentsBackColor":
                    Scheduler.SeventhCalendarAppointmentsBackColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_SchedulerEighthCalendarAppointmentsBackColor":
                    Scheduler.EighthCalendarAppointmentsBackColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_SchedulerNinthCalendarAppointmentsBackColor":
                    Scheduler.NinthCalendarAppointmentsBackColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_SchedulerTenthCalendarAppointmentsBackColor":
                    Scheduler.TenthCalendarAppointmentsBackColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_SchedulerEleventhTenthCalendarAppointmentsBackColor":
                    Scheduler.EleventhCalendarAppointmentsBackColor = GetColorFromString(colorRgbValue);
                    break;
                case "$ColorType_SchedulerTwelfthCalendarAppointmentsBackColor":
                    Scheduler.TwelfthCalendarAppointmentsBackColor = GetColorFromString(colorRgbValue);
                    break;
            }
        }

        /// <summary>
        /// Creates new definition objects. Its only caller is the constructor, so later palette
        /// reads overlay these starting values rather than resetting to them.
        /// </summary>
        private void SetDefaulValues()
        {
            Common = new StyleDefinitionCommon
            {
                BackColor = Color.FromArgb(240, 240, 240),
                LabelTextColor = Color.Black,
                BorderColor = Color.FromArgb(244, 244, 244),
                LinkColor = Color.FromArgb(0, 114, 197),
            };

            // Register and Splitter backgrounds start at the same light gray as Common.BackColor,
            // (240, 240, 240).
            Register = new StyleDefinitionRegister
            {
                BarColor = Color.FromArgb(240, 240, 240),
                BackColor = Color.FromArgb(240, 240, 240),
                TabColor = Color.FromArgb(240, 240, 240),
                TabSelectedColor1 = Color.White,
                TabSelectedColor2 = Color.White,
                ColorPalette1 = Color.FromArgb(105, 209, 254),
                ColorPalette2 = Color.FromArgb(54, 160, 247),
                ColorPalette3 = Color.FromArgb(4, 111, 200),
                ColorPalette4 = Color.FromArgb(95, 176, 130),
                ColorPalette5 = Color.FromArgb(188, 132, 203),
                ColorPalette6 = Color.FromArgb(238, 205, 124),
                ColorPalette7 = Color.FromArgb(193, 193, 193),
                ColorPalette8 = Color.FromArgb(218, 138, 176),
            };

            Splitter = new StyleDefinitionSplitter
            {
                Color1 = Color.FromArgb(240, 240, 240),
                Color2 = Color.FromArgb(240, 240, 240),
                Color3 = Color.FromArgb(240, 240, 240),
                Color4 = Color.FromArgb(240, 240, 240),
                Color5 = Color.FromArgb(240, 240, 240),
                Color6 = Color.FromArgb(240, 240, 240),
            };

            // Padding(4, 0, 4, 0) means left 4, top 0, right 4, bottom 0. A GridCellPadding
            // palette entry replaces all four sides at once. Button images are not set here. They
            // get values only from SetButtonImagesGridControl.
            Grid = new StyleDefinitionTable
            {
                RowOddBackColor = Color.White,
                RowBackColor = Color.White,
                SelectedRowBackColor = Color.FromArgb(206, 222, 245),
                RowFontColor = Color.Black,
                SelectedRowFontColor = Color.Black,
                SortedColumnColor = Color.FromArgb(248, 248, 248),
                InactiveRecordFontColor = Color.FromArgb(168, 168, 168),
                QueriedRecordFontColor = Color.FromArgb(8, 106, 202),
                WriteProtectedRecordFontColor = Color.FromArgb(168, 168, 168),
                ToolbarFilterLableFontColor = Color.FromArgb(8, 106, 202),
                AutoFilterRowDefaultBackColor = Color.White,
                AutoFilterRowDefaultFontColor = Color.Black,
                AutoFilterRowFocusedRowBackColor = Color.FromArgb(236, 244, 255),
                AutoFilterRowFocusedRowFontColor = Color.Black,
                AutoFilterRowFocusedCellBackColor = Color.White,
                AutoFilterRowFocusedCellFontColor = Color.Black,
                GroupStandardBackColor = Color.FromArgb(236, 244, 255),
                GroupStandardFontColor = Color.Black,
                CellPadding = new System.Windows.Forms.Padding(4, 0, 4, 0),
                RowHideSelectionFontColor = Color.Black,
                RowHideSelectionBackColor = Color.FromArgb(236, 244, 255),
                GroupSelectionBackColor = Color.FromArgb(214, 231, 255),
                GroupSelectionFontColor = Color.Black,
            };

            // Input-mask images likewise get values only from SetButtonImagesInputmask, during the
            // User or ViewLoaded phase.
            InputMask = new StyleDefinitionInputmask
            {
                EditBackColor = Color.White,
                EditFontColor = Color.Black,
                EditWriteProtectedBackColor = Color.FromArgb(240, 240, 240),
                EditWriteProtectedFontColor = Color.Black,
                ZipFieldBackColor = Color.Ivory,
            };

            // These are Diagram's starting colors. Palette keys $ColorType_DiagramColPal1 to
            // $ColorType_DiagramColPal7 replace them one by one.
            Diagram = new StyleDefinitionDiagram
            {
                ColorPalette1 = Color.FromArgb(155, 209, 254),
                ColorPalette2 = Color.FromArgb(54, 160, 247),
                ColorPalette3 = Color.FromArgb(4, 111, 200),
                ColorPalette4 = Color.FromArgb(69, 188, 120),
                ColorPalette5 = Color.FromArgb(188, 132, 203),
                ColorPalette6 = Color.FromArgb(238, 205, 124),
                ColorPalette7 = Color.FromArgb(241, 206, 251)
            };

            // There are twelve appointment background colors, one per calendar position from First
            // to Twelfth, alongside the holiday, cell and border shades.
            Scheduler = new StyleDefinitionScheduler
            {
                Holiday = Color.FromArgb(238, 205, 124),
                Cell = Color.FromArgb(245, 245, 245),
                CellBorder = Color.FromArgb(192, 192, 192),
                CellBorderDark = Color.FromArgb(169, 169, 169),
                CellLight = Color.White,
                CellLightBorder = Color.FromArgb(220, 220, 220),
                CellLightBorderDark = Color.FromArgb(211, 211, 211),
                FirstCalendarAppointmentsBackColor = Color.FromArgb(194, 216, 241),
                SecondCalendarAppointmentsBackColor = Color.FromArgb(240, 244, 168),
                ThirdCalendarAppointmentsBackColor = Color.FromArgb(213, 236, 188),
                FourthCalendarAppointmentsBackColor = Color.FromArgb(207, 216, 230),
                FifthCalendarAppointmentsBackColor = Color.FromArgb(227, 203, 214),
                SixthCalendarAppointmentsBackColor = Color.FromArgb(193, 214, 209),
                SeventhCalendarAppointmentsBackColor = Color.FromArgb(250, 208, 174),
                EighthCalendarAppointmentsBackColor = Color.FromArgb(239, 200, 201),
                NinthCalendarAppointmentsBackColor = Color.FromArgb(208, 216, 203),
                TenthCalendarAppointmentsBackColor = Color.FromArgb(168, 236, 236),
                EleventhCalendarAppointmentsBackColor = Color.FromArgb(221, 213, 236),
                TwelfthCalendarAppointmentsBackColor = Color.FromArgb(230, 230, 230)
            };
        }

        /// <summary>
        /// BonusSkins.Register makes the extra DevExpress skins available before the name is
        /// assigned, and EnableFormSkins lets forms draw skinned borders. The two custom skin
        /// assemblies are registered afterwards. A failure in either is only logged and does not
        /// undo the skin switch.
        /// </summary>
        private void SetSkin(string skinName)
        {
            BonusSkins.Register();
            SkinManager.EnableFormSkins();
            UserLookAndFeel.Default.SkinName = skinName;

            if (IsDefaultSkin)
            {
                // Compact UI mode is forced only for the default skin. Other skins keep their
                // normal sizing.
                UserLookAndFeel.ForceCompactUIMode(true, false);
            }

            RegisterGardatraGridSkin();
            RegisterGardatraDocumentSkin();
        }
        /// <summary>
        /// Registers the assembly containing the gardatraDokumentManagerSkin type with the skin
        /// manager, then records the skin name. The name is assigned only after RegisterAssembly
        /// returns, so MyGardatraDokumentManagerSkin stays empty when registration throws. The
        /// exception is logged at debug level only.
        /// </summary>
        private void RegisterGardatraDocumentSkin()
        {
            try
            {
                var assembly = typeof(DevExpress.UserSkins.gardatraDokumentManagerSkin).Assembly;
                SkinManager.Default.RegisterAssembly(assembly);
                _myGardatraDokumentManagerSkin = "MyGardatraDokumentManagerSkin";
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Debug($"{GetType().FullName}.RegisterGardatraDokumentManagerSkin: ", ex);
            }
        }



        /// <summary>
        /// Works the same way for the grid skin assembly. MyGardatraGridSkin stays empty when
        /// RegisterAssembly throws.
        /// </summary>
        private void RegisterGardatraGridSkin()
        {
            try
            {
                var assembly = typeof(DevExpress.UserSkins.gardatraGridSkin).Assembly;
                SkinManager.Default.RegisterAssembly(assembly);
                _myGardatraGridSkin = "MyGardatraGridSkin";
            }
            catch (Exception ex)
            {
                GardatraMain.Logger.Debug($"{GetType().FullName}.RegisterGardatraGridSkin: ", ex);
            }
        }

        /// <summary>
        /// Copies current definition values into skins fetched for UserLookAndFeel.Default, not
        /// into individual controls. Because of the order in Init, these are the values after the
        /// latest palette read.
        /// </summary>
        private void SetSkinElements()
        {
            Skin gridSkin = GridSkins.GetSkin(UserLookAndFeel.Default);
            gridSkin[GridSkins.SkinGridLine].Color.BackColor = Common.BorderColor;
            // This is the grid group row element; its back and fore colors come from the Grid
            // group standard values.
            SkinElement gridFilterLineElement = gridSkin[GridSkins.SkinGridGroupRow];
            gridFilterLineElement.Color.BackColor = Grid.GroupStandardBackColor;
            gridFilterLineElement.Color.ForeColor = Grid.GroupStandardFontColor;
            
            gridSkin[GridSkins.SkinGridEvenRow].Color.BackColor = Grid.RowBackColor;
            gridSkin[GridSkins.SkinGridOddRow].Color.BackColor = Grid.RowOddBackColor;

            Skin editorSkin = EditorsSkins.GetSkin(UserLookAndFeel.Default);
            editorSkin.Colors[EditorsSkins.SkinHyperlinkTextColor] = Common.LinkColor;
            editorSkin.Colors[EditorsSkins.SkinHyperlinkTextColorPressed] = Common.LinkColor;
            editorSkin.Colors[EditorsSkins.SkinHyperlinkTextColorVisited] = Common.LinkColor;

            // These margins are fixed and not palette-driven: dock window captions get a top
            // content margin of 3 and a bottom margin of 0 on every pass.
            SkinElement appearanceInDockFormCaptionElement = SkinManager.GetSkinElement(SkinProductId.Docking, UserLookAndFeel.Default, "DockWindowCaption");
            appearanceInDockFormCaptionElement.ContentMargins.Top = 3;
            appearanceInDockFormCaptionElement.ContentMargins.Bottom = 0;
        }


        /// <summary>
        /// Loads nine input-mask button images, each from SystemPath/Bitmaps/&lt;SkinName&gt; when
        /// that file exists and from an embedded resource otherwise, so a skin folder can override
        /// any subset. Example: with only em_mailbutton.png present, MailButtonImage comes from
        /// disk and the other eight from resources. Each call creates new Image objects from the
        /// files.
        /// </summary>
        private void SetButtonImagesInputmask()
        {
            //  EditorButton-Bild setzen...

            string filePath = Path.Combine(EDITORBUTTON_PATHNAME, SkinName).Trim();
            // Trim strips whitespace only at the ends of the combined path, such as a trailing
            // space in the skin name. Reading SkinName triggers the config lookup if nothing has
            // read it yet.
            string imageFilePath = Path.Combine(GardatraMain.SystemPath, filePath).Trim();

            InputMask.MailButtonImage = File.Exists(Path.Combine(imageFilePath, EM_MAIL_BUTTON_FILENAME)) ? System.Drawing.Image.FromFile(Path.Combine(imageFilePath, EM_MAIL_BUTTON_FILENAME)) : Resources.mail13;
            InputMask.PhoneButtonImage = File.Exists(Path.Combine(imageFilePath, EM_PHONE_BUTTON_FILENAME)) ? System.Drawing.Image.FromFile(Path.Combine(imageFilePath, EM_PHONE_BUTTON_FILENAME)) : Resources.phone_receiver2_13;
            InputMask.CalcButtonImage = File.Exists(Path.Combine(imageFilePath, EM_CALC_BUTTON_FILENAME)) ? System.Drawing.Image.FromFile(Path.Combine(imageFilePath, EM_CALC_BUTTON_FILENAME)) : Resources.calculator13;
            InputMask.WebBrowserImage = File.Exists(Path.Combine(imageFilePath, EM_WEBBROWSER_BUTTON_FILENAME)) ? System.Drawing.Image.FromFile(Path.Combine(imageFilePath, EM_WEBBROWSER_BUTTON_FILENAME)) : Resources.earth2_13;
            InputMask.SkypeImage = File.Exists(Path.Combine(imageFilePath, EM_SKYPE_BUTTON_FILENAME)) ? System.Drawing.Image.FromFile(Path.Combine(imageFilePath, EM_SKYPE_BUTTON_FILENAME)) : Resources.skype13;
            InputMask.AppRunImage = File.Exists(Path.Combine(imageFilePath, EM_APPRUN_BUTTON_FILENAME)) ? System.Drawing.Image.FromFile(Path.Combine(imageFilePath, EM_APPRUN_BUTTON_FILENAME)) : Resources.console13;
            InputMask.PlzImage = File.Exists(Path.Combine(imageFilePath, EM_PLZ_BUTTON_FILENAME)) ? System.Drawing.Image.FromFile(Path.Combine(imageFilePath, EM_PLZ_BUTTON_FILENAME)) : Resources.pin13;
            InputMask.AiExpandImage = File.Exists(Path.Combine(imageFilePath, EM_AI_EXPAND_BUTTON_FILENAME)) ? System.Drawing.Image.FromFile(Path.Combine(imageFilePath, EM_AI_EXPAND_BUTTON_FILENAME)) : Resources.ai_expand;
            InputMask.AiSummarizeImage = File.Exists(Path.Combine(imageFilePath, EM_AI_SUMMARIZE_BUTTON_FILENAME)) ? System.Drawing.Image.FromFile(Path.Combine(imageFilePath, EM_AI_SUMMARIZE_BUTTON_FILENAME)) : Resources.ai_summarize;
        }

        /// <summary>
        /// Uses the same per-file lookup as SetButtonImagesInputmask, but with the GC_ file names,
        /// different embedded fallbacks and five images: MailButtonImage, PhoneButtonImage,
        /// WebBrowserImage, SkypeImage and CalcButtonImage. The folder is also built from
        /// EDITORBUTTON_PATHNAME.
        /// </summary>
        private void SetButtonImagesGridControl()
        {
            //  EditorButton-Bild setzen...

            string filePath = Path.Combine(EDITORBUTTON_PATHNAME, SkinName).Trim();
            string imageFilePath = Path.Combine(GardatraMain.SystemPath, filePath).Trim();


            Grid.MailButtonImage = File.Exists(Path.Combine(imageFilePath, GC_MAIL_BUTTON_FILENAME)) ? System.Drawing.Image.FromFile(Path.Combine(imageFilePath, GC_MAIL_BUTTON_FILENAME)) : Resources.mail16;
            Grid.PhoneButtonImage = File.Exists(Path.Combine(imageFilePath, GC_PHONE_BUTTON_FILENAME)) ? System.Drawing.Image.FromFile(Path.Combine(imageFilePath, GC_PHONE_BUTTON_FILENAME)) : Resources.phone_receiver2_16;
            Grid.WebBrowserImage = File.Exists(Path.Combine(imageFilePath, GC_WEBBROWSER_BUTTON_FILENAME)) ? System.Drawing.Image.FromFile(Path.Combine(imageFilePath, GC_WEBBROWSER_BUTTON_FILENAME)) : Resources.earth2_16;
            Grid.SkypeImage = File.Exists(Path.Combine(imageFilePath, GC_SKYPE_BUTTON_FILENAME)) ? System.Drawing.Image.FromFile(Path.Combine(imageFilePath, GC_SKYPE_BUTTON_FILENAME)) : Resources.skype16;
            Grid.CalcButtonImage = File.Exists(Path.Combine(imageFilePath, GC_CALC_BUTTON_FILENAME)) ? System.Drawing.Image.FromFile(Path.Combine(imageFilePath, GC_CALC_BUTTON_FILENAME)) : Resources.calculator16;
        }

        #endregion
    }
}
