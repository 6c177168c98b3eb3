/*
 * Parses and writes the text form of an input-required setting: standard, a filter,
 * "PluginFilter|name|filter", or the "$InputRequired$" marker. ToSerializedString writes the forms
 * FromString reads back, and ToString gives display text.
 */
using ValnoRo.Properties;
using System;

namespace ValnoRo.UserControlLib.Classes
{
    [Serializable]
    public class ConditionalInputRequiredDefinition
    {
        public enum Mode
        {
            Standard,
            Conditional,
            Plugin,
            InputRequired,
        }

        /// <summary>
        /// Null or empty input keeps the default Standard. Only a "PluginFilter|" string with
        /// exactly three parts becomes Plugin, so "PluginFilter|a|b|c" has four parts and falls
        /// through to Conditional with the whole string as filter.
        /// </summary>
        public static ConditionalInputRequiredDefinition FromString(string val)
        {
            var def = new ConditionalInputRequiredDefinition();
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
                    def.InputRequiredMode = Mode.Plugin;
                    def.PluginName = strParts[1];
                    def.Filter = strParts[2];
                }
            }

            // A string starting with the marker sets InputRequired; any other non-empty text still
            // at Standard becomes a Conditional filter.
            if (strParts != null &&
                !string.IsNullOrEmpty(val) && val.StartsWith("$InputRequired$"))
            {
                def.InputRequiredMode = Mode.InputRequired;
            }
            else if (def.InputRequiredMode == Mode.Standard && !string.IsNullOrEmpty(val))
            {
                def.InputRequiredMode = Mode.Conditional;
                def.Filter = val;
            }
            return def;
        }

        public override string ToString()
        {
            if (InputRequiredMode == Mode.Standard)
            {
                // Standard shows a fixed literal rather than resource text, unlike InputRequired.
                return "Standard";
            }
            if (InputRequiredMode == Mode.InputRequired)
            {
                return Resources.Always;
            }
            return Filter;
        }

        public string ToSerializedString()
        {
            switch (InputRequiredMode)
            {
                case Mode.Conditional:
                    return Filter;

                case Mode.Plugin:
                    return string.Format("PluginFilter|{0}|{1}", PluginName, Filter);

                case Mode.InputRequired:
                    return "$InputRequired$";

                // Standard writes null, which FromString reads back as Standard.
                default:
                    return null;
            }
        }

        #region Properties

        public Mode InputRequiredMode { get; set; }

        public string Filter { get; set; }

        public string PluginName { get; set; }

        #endregion
    }
}
