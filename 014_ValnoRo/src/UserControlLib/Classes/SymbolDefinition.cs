using System;

namespace ValnoRo.UserControlLib.Classes
{
    /// <summary>
    /// Two symbols are equal when either their Value text or their DisplayText matches, both
    /// ignoring case. Value must not be null, or Equals will throw.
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
        /// Symbols can be Equal by matching on either DisplayText or Value alone, so every symbol
        /// returns the same hash to keep Equal symbols hashing alike.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
    }
}
