using System.Runtime.InteropServices;

namespace Gardatra.APUtil.Interfaces
{
    [ComVisible(true)]
	[Guid("8AC417EA-B544-4FE6-BDA5-0648FBD63A52")]
    public interface IHelpBridge
    {
        /// <summary>
        /// The topic is resolved relative to the given assembly name.
        /// </summary>
        void CallHelp(string assemblyName, string topic);
        /// <summary>
        /// Für Tabellenfelder, die Hilfe in der Reihenfolge der Tabellenfeldgruppen und Längen abruft.
        /// </summary>
        void CallFieldContextHelp(string tableName, string fieldName);
    }
}
