/*
 * Generic base for closed sets of named options. Each subclass lists its instances once, and
 * static helpers map identifiers or display names back to instances.
 */
using System.Collections.Generic;
using System.Linq;

namespace Renbetec.PhonePlus.Formats
{
    public abstract class FormatPattern<T> where T : FormatPattern<T>, new()
    {
        /// <summary>
        /// Built once per closed type by calling GetInstances on a throwaway instance, which is why
        /// T needs a parameterless constructor. Static initializers run top to bottom, so this list
        /// exists before IDENTIFIERS and DISPLAY_NAMES are built from it.
        /// </summary>
        internal static readonly List<T> INSTANCES = new T().GetInstances();

        /// <summary>
        /// Same order as INSTANCES, so position i in IDENTIFIERS, DISPLAY_NAMES and INSTANCES
        /// refers to one option.
        /// </summary>
        internal static readonly List<string> IDENTIFIERS = INSTANCES.Select(obj => obj.Identifier).ToList();

        internal static readonly List<string> DISPLAY_NAMES = INSTANCES.Select(country => country.DisplayName).ToList();

        protected abstract List<T> GetInstances();

        internal string Identifier { get; set; }

        internal string DisplayName { get; set; }

        internal static T FromIdentifier(string identifier)
        {
            var instance = INSTANCES.FirstOrDefault(country => country.Identifier == identifier);

            // An unknown or null identifier returns the first instance, not null. Only an empty
            // instance list gives null.
            return instance ?? INSTANCES.FirstOrDefault();
        }

        internal static T FromDisplayName(string displayName)
        {
            var instance = INSTANCES.FirstOrDefault(country => country.DisplayName == displayName);

            return instance ?? INSTANCES.FirstOrDefault();
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
