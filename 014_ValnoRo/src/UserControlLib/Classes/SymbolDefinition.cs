using System;

namespace ValnoRo.UserControlLib.Classes
{
    /// <summary>
    /// Two symbols are equal when either their Value text or their DisplayText matches, both
    /// ignoring case. Value must not be null, or Equals and GetHashCode will throw.
    /// </summary>
    public class SymbolDefinition : IEquatable<SymbolDefinition>
    {
        public SymbolDefinition(int id, string displayText, object value, System.Drawing.Image symbol, int symbolSuperid)
        {
            Id = id;
            DisplayText = displayText;
            Symbol = symbol;
            Value = value;
            SymbolSuperId = symbolSuperid;
        }

        public int SymbolSuperId { get; private set; }

        public int Id { get; private set; }

        public string DisplayText { get; private set; }

        public object Value { get; private set; }
        public System.Drawing.Image Symbol { get; private set; }

        public override string ToString()
        {
            if (string.IsNullOrEmpty(DisplayText))
                return base.ToString();

            return DisplayText;
        }

        public bool Equals(SymbolDefinition other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            if (String.Equals(Value.ToString(), other.Value.ToString(), StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }
            if (String.Equals(DisplayText, other.DisplayText, StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }
            return false;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            var other = obj as SymbolDefinition;

            return other != null && Equals(other);
        }
        
        /// <summary>
        /// The hash mixes DisplayText and Value, so two symbols that match only on one of them can
        /// be Equal yet hash differently.
        /// </summary>
        public override int GetHashCode()
        {
            return (StringComparer.InvariantCultureIgnoreCase.GetHashCode(DisplayText) * 397) ^ Value.GetHashCode();
        }
    }
}
