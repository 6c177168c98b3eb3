/*
 * Immutable placeholder with an optional prefix, field name and format. ToString rebuilds the
 * dotted form without braces: prefix "a", field "b" and format "c" give "a.b#c", and an empty part
 * drops its separator.
 */
namespace Renbetec.GardatraPlacetel.Model
{
    public class Placeholder
    {
        public Placeholder(string prefix, string fieldName, string format)
        {
            this.Prefix = prefix;
            this.FieldName = fieldName;
            this.Format = format;
        }

        public string Prefix { get; }

        public string FieldName { get; }

        public string Format { get; }

        public override string ToString()
        {
            return string.Format("{0}{1}{2}",
                this.Prefix,
                string.IsNullOrEmpty(this.FieldName) ? string.Empty : "." + this.FieldName,
                string.IsNullOrEmpty(this.Format) ? string.Empty : "#" + this.Format);
        }
    }
}
