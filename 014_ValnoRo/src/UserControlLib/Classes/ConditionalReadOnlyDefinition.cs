/*
 * Parses and writes the text form of a read-only setting with five modes: standard, a filter,
 * "PluginFilter|name|filter", and the "$AlwaysWriteProtected$" and "$NeverWriteProtected$"
 * markers. ToSerializedString writes what FromString reads back, and ToString gives display text.
 */
using ValnoRo.Properties;
using System;

namespace ValnoRo.UserControlLib.Classes
{
    [Serializable]
    public class ConditionalReadOnlyDefinition
    {
        public enum Mode
        {
            Standard,
            Conditional,
            Plugin,
            AlwaysWriteProtected,
            NeverWriteProtected
        }

        /// <summary>
        /// Null or empty input keeps the default Standard; only a "PluginFilter|" string with
        /// exactly three parts becomes Plugin.
        /// </summary>
        public static ConditionalReadOnlyDefinition FromString(string val)
        {
            var def = new ConditionalReadOnlyDefinition();
            string[] strParts = null;

            if (!string.IsNullOrEmpty(val))
            {
                strParts = val.Split('|');
            }
            if (strParts != null &&
                !string.IsNullOrEmpty(val))
            {
                if (val.StartsWith("PluginFilter|") &&
                    strParts.Length == 3)
                {
                    def.VisbileMode = Mode.Plugin;
                    def.PluginName = strParts[1];
                    def.Filter = strParts[2];
                }
            }

            if (strParts != null &&
                !string.IsNullOrEmpty(val) && val.StartsWith("$AlwaysWriteProtected$"))
            {
                def.VisbileMode = Mode.AlwaysWriteProtected;
            }

            // This if/else is separate from the check above. For "$AlwaysWriteProtected$" the mode
            // is no longer Standard, so the else branch leaves it alone. Text such as "x = 1" is
            // still Standard and becomes Conditional with filter "x = 1".
            if (strParts != null &&
                !string.IsNullOrEmpty(val) && val.StartsWith("$NeverWriteProtected$"))
            {
                def.VisbileMode = Mode.NeverWriteProtected;
            }
            else if (def.VisbileMode == Mode.Standard && !string.IsNullOrEmpty(val))
            {
                def.VisbileMode = Mode.Conditional;
                def.Filter = val;
            }

            return def;
        }

        public override string ToString()
        {
            if (VisbileMode == Mode.Standard)
            {
                return "Standard";
            }
            // Both markers show resource text, while plugin and conditional modes show the raw
            // filter.
            if (VisbileMode == Mode.AlwaysWriteProtected)
            {
                return Resources.Always;
            }
            if (VisbileMode == Mode.NeverWriteProtected)
            {
                return Resources.Never;
            }
            return Filter;
        }

        public string ToSerializedString()
        {
            switch (VisbileMode)
            {
                case Mode.Conditional:
                    return Filter;

                case Mode.Plugin:
                    return string.Format("PluginFilter|{0}|{1}", PluginName, Filter);

                case Mode.AlwaysWriteProtected:
                    return "$AlwaysWriteProtected$";

                case Mode.NeverWriteProtected:
                    return "$NeverWriteProtected$";

                // Standard writes null, which FromString reads back as Standard.
                default:
                    return null;
            }
        }

        #region Properties

        public Mode VisbileMode { get; set; }

        public string Filter { get; set; }

        public string PluginName { get; set; }

        #endregion
    }
}
