using System.Collections.Generic;
using System.Linq;

namespace ValnoRo.Dashboard.BusinessObjects
{
    /// <summary>
    ///     Dictionary to contain connection for named dashboard
    /// </summary>
    public class SerializedGardatraDashboardConnectionsDictionary
    {
        /// <summary>
        /// Dictionary of connections for named dashboard
        /// </summary>
        public Dictionary<string, string> Connections { get; set; }

        /// <summary>
        /// Starts empty so SaveToString returns an empty string before any load.
        /// </summary>
        public SerializedGardatraDashboardConnectionsDictionary()
        {
            Connections = new Dictionary<string, string>();
        }

        /// <summary>
        ///     Function to parse parameters from string
        /// </summary>
        /// <param name="connections">speceial string on format</param>
        public void LoadFromString(string connections)
        {
            // Null or blank input keeps the existing connections instead of resetting them.
            if (string.IsNullOrWhiteSpace(connections))
            {
                return;
            }

            Connections = new Dictionary<string, string>();

            // item splitten
            var dsn = connections.Split("#".ToCharArray());
            if (dsn.Any())
            {
                foreach (var str in dsn)
                {
                    // The limit of 2 keeps any further "|" inside the value, so "Sales|a|b" gives
                    // key "Sales" and value "a|b".
                    var kvp = str.Split("|".ToCharArray(), 2);

                    if (kvp.Length == 2)
                    {
                        // A repeated dashboard name throws here and stops the load midway.
                        Connections.Add(kvp[0], kvp[1]);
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
            if (Connections != null)
            {
                var first = true;
                foreach (var kvp in Connections)
                {
                    // A "|" in the key or a "#" anywhere breaks the round trip through
                    // LoadFromString.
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
