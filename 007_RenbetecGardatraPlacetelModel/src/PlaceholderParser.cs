/*
 * Finds and parses placeholders of the form {prefix.field#format}, where the field and format
 * parts are optional. TryParse reads a single string, ExtractParameters lists every braced
 * placeholder in a text, and Replace substitutes each one with an evaluator's result. TryParse and
 * Replace use a flag to decide whether a lone name is a prefix or a field.
 */
namespace Renbetec.GardatraPlacetel.Model
{
    using System.Collections.Generic;
    using System.Text.RegularExpressions;

    public class PlaceholderParser
    {
        /// <summary>
        /// Braces are required but the pattern is not anchored, so it matches inside larger text.
        /// "{Kunde.Name#x}" gives groups "Kunde", "Name" and "x". Names may not contain braces,
        /// dots or #.
        /// </summary>
        private static readonly Regex COMPLETE_PLACEHOLDER_REGEX = new Regex(@"{([^{}\.#]+)(?:\.([^{}\.#]+)(?:#([^}]+)){0,1}){0,1}}");

        /// <summary>
        /// Anchored to the whole input and without braces. Here the format part may contain any
        /// character.
        /// </summary>
        private static readonly Regex PLACEHOLDER_CONTENT_REGEX = new Regex(@"^([^{}\.#]+)(?:\.([^{}\.#]+)(?:#(.+)){0,1}){0,1}$");

        public static bool TryParse(string input, bool containsParanthesis, bool singleIsAccessName, out Placeholder placeholder)
        {
            Match match = GetRegex(containsParanthesis).Match(input);
            if (match.Success)
            {
                string prefix;
                string fieldName;
                // A lone name is treated as a field with a null prefix unless singleIsAccessName
                // is set. "Dauer" gives field "Dauer", while with the flag it gives prefix "Dauer"
                // and an empty field.
                if (string.IsNullOrEmpty(match.Groups[2].Value) && !singleIsAccessName)
                {
                    prefix = null;
                    fieldName = match.Groups[1].Value;
                }
                else
                {
                    prefix = match.Groups[1].Value;
                    fieldName = match.Groups[2].Value;
                }

                string format = match.Groups[3].Value;

                placeholder = new Placeholder(prefix, fieldName, format);
                return true;
            }

            placeholder = null;
            return false;
        }

        internal static IEnumerable<Placeholder> ExtractParameters(string input)
        {
            Match match = COMPLETE_PLACEHOLDER_REGEX.Match(input);
            while (match.Success)
            {
                // Unlike the other two paths, this always puts group 1 into Prefix, so "{Dauer}"
                // gives Prefix "Dauer" and an empty FieldName.
                yield return new Placeholder(match.Groups[1].Value, match.Groups[2].Value, match.Groups[3].Value);
                match = match.NextMatch();
            }
        }

        public static string Replace(string input, bool hasPrefix, System.Func<Placeholder, string> evaluater)
        {
            // The evaluator runs once for each match, from left to right, and its result replaces
            // the whole braced text.
            return COMPLETE_PLACEHOLDER_REGEX.Replace(input, match => evaluater(CreateNewPlaceholder(match, hasPrefix)));
        }

        private static Regex GetRegex(bool containsParanthesis)
        {
            return containsParanthesis ? COMPLETE_PLACEHOLDER_REGEX : PLACEHOLDER_CONTENT_REGEX;
        }

        private static Placeholder CreateNewPlaceholder(Match match, bool hasPrefix)
        {
            string prefix;
            string fieldName;
            if (string.IsNullOrEmpty(match.Groups[2].Value) && !hasPrefix)
            {
                prefix = null;
                fieldName = match.Groups[1].Value;
            }
            else
            {
                prefix = match.Groups[1].Value;
                fieldName = match.Groups[2].Value;
            }

            string format = match.Groups[3].Value;

            return new Placeholder(prefix, fieldName, format);
        }
    }
}
