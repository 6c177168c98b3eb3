/*
 * Converts a string-to-string dictionary to and from text where each pair is written as key|value
 * and pairs are joined by #. For example, keys A and B with values 1 and 2 save as "A|1#B|2", in
 * the dictionary's enumeration order. LoadFromString replaces the dictionary with a new one and
 * fills it from such a string.
 */
using System.Collections.Generic;
using System.Linq;

namespace ValnoRo.Dashboard.BusinessObjects
{
    public class SerializedGardatraDashboardParametersDictionary
    {
        public Dictionary<string, string> DashboardsWithUserParameters { get; set; }

        /// <summary>
        ///     Init a new instance
        /// </summary>
        public SerializedGardatraDashboardParametersDictionary()
        {
            DashboardsWithUserParameters = new Dictionary<string, string>();
        }

        /// <summary>
        ///     Function to parse parameters from string
        /// </summary>
        /// <param name="connections">speceial string on format</param>
        public void LoadFromString(string connections)
        {
            // A null or whitespace string leaves the current dictionary unchanged instead of
            // clearing it.
            if (string.IsNullOrWhiteSpace(connections))
            {
                return;
            }

            DashboardsWithUserParameters = new Dictionary<string, string>();

            // item splitten
            var dsn = connections.Split("#".ToCharArray());
            if (dsn.Any())
            {
                foreach (var str in dsn)
                {
                    // Splits on every bar, so a segment such as "A|x|y" gives three parts and is
                    // skipped. An empty segment, as in "A|1##B|2", is also skipped.
                    var kvp = str.Split("|".ToCharArray());

                    if (kvp.Length == 2)
                    {
                        // Add throws on a repeated key, as in "A|1#A|2", and the dictionary is
                        // left holding the pairs read before that point.
                        DashboardsWithUserParameters.Add(kvp[0], kvp[1]);
                    }
                }
            }
        }

        /// <summary>
        ///     Save parameters dictionary to special formatted string
        /// </summary>
        /// <returns>special formatted string</returns>
        public string SaveToString()
        {
            var result = "";
            if (DashboardsWithUserParameters != null)
            {
                var first = true;
                foreach (var kvp in DashboardsWithUserParameters)
                {
                    var param = kvp.Key + "|" + kvp.Value;
                    if (first)
                    {
                        result = param;
                        first = false;
                    }
                    else
                    {
                        result += "#" + param;
                    }
                }
            }
            return result;
        }
    }
}
