/*
 * Parses and writes the text form of a condition setting with four modes: always, a filter, a
 * plugin filter written as "PluginFilter|name|filter", or the "$AlwaysWriteProtected$" marker.
 * ToSerializedString writes the forms that FromString reads back, while ToString only gives
 * display text.
 */
using ValnoRo.Properties;
using System;

namespace ValnoRo.UserControlLib.Classes
{
    [Serializable]
    public class ConditionalDefinition
    {
        public enum Mode
        {
            Always,
            Conditional,
            Plugin,
            AlwaysWriteProtected,
        }

        /// <summary>
        /// Null or empty input keeps the default mode Always. A plugin string needs exactly three
        /// parts: "PluginFilter|P|F" becomes Plugin with name P and filter F, whereas
        /// "PluginFilter|P" has two parts and ends up Conditional with the whole string as filter.
        /// </summary>
        public static ConditionalDefinition FromString(string val)
        {
            var def = new ConditionalDefinition();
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
            else if (def.VisbileMode == Mode.Always && !string.IsNullOrEmpty(val))
            {
                def.VisbileMode = Mode.Conditional;
                def.Filter = val;
            }
            return def;
        }

        public override string ToString()
        {
            if (VisbileMode == Mode.Always)
            {
                return Resources.Always;
            }
            // Write-protected shows the same Always text as plain Always.
            if (VisbileMode == Mode.AlwaysWriteProtected)
            {
                return Resources.Always;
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

                // Always writes null, which FromString reads back as Always.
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
