/*
 * Plain data holder for one menu entry: display text, format name, group flag and parameter.
 */
namespace ValnoRo.FormatManager.BusinessObjects
{
    public class FormatMenuConfiguration
    {
        public string DisplayName { get; set; }

        public string FormatName { get; set; }

        public bool IsGroup { get; set; }

        public string Parameter1 { get; set; }

    }
}
