/*
 * Holds a configuration text with its caption and a changed flag.
 */
namespace ValnoRo.ExportManager.Classes
{
    public class AdvancedData
    {
        public string Config { get; set; }
        public string Caption { get; set; }

        public bool Changed { get; set; }
    }
}
