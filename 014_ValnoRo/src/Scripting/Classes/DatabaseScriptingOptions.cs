/*
 * Carries the settings for a database scripting run: directories, application type, demo flag and
 * the tables for custom data scripts. CustomDataScriptTables starts as an empty list, so it is
 * non-null unless a caller assigns null.
 */
using System.Collections.Generic;
using ValnoRo.Types;

namespace ValnoRo.Scripting.Classes
{
    public class DatabaseScriptingOptions
    {
        public DatabaseScriptingOptions()
        {
            CustomDataScriptTables = new List<string>();
        }

        public string AdditionalScriptsPath { get; set; }
        public GardatraApplicationType ApplicationType { get; set; }
        
        public IEnumerable<string> CustomDataScriptTables { get; set; }
        
        public string DestinationDirectory { get; set; }
        public bool IsDemoDatabase { get; set; }
    }
}
