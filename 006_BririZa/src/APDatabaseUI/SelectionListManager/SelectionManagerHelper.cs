using System;
using System.Collections;
using System.Linq;
using System.Text;
using DevExpress.XtraGrid.Views.Grid;

namespace APDatabaseUI.SelectionListManager
{
    /// <summary>
    /// Name checks for selection lists, abbreviations and symbols shown in the manager's grids.
    /// </summary>
    public class SelectionManagerHelper
    {
        private const string Failure = "FAILURE";

        /// <summary>
        /// Symbol names become Windows file names on export, so every character such a name may
        /// not hold is illegal (whatever the system the check runs on).
        /// </summary>
        private static readonly char[] IllegalCharacters =
            "\"<>|:*?\\/".ToCharArray().Concat(Enumerable.Range(0, 32).Select(i => (char)i)).ToArray();

        public static bool HaveSymbolnameWrongSigns(string name)
        {
            return !string.IsNullOrEmpty(name) && name.IndexOfAny(IllegalCharacters) >= 0;
        }

        public static string ReplaceIllegalCharacter(string name, string replacement)
        {
            if (string.IsNullOrEmpty(name)) return name;
            var result = new StringBuilder();
            foreach (var c in name)
            {
                if (Array.IndexOf(IllegalCharacters, c) >= 0) result.Append(replacement);
                else result.Append(c);
            }
            return result.ToString();
        }

        /// <summary>
        /// The display names of the fields connected with the selection list, comma separated.
        /// A field names its list as "UserLevelName,LogicalName"; the logical name is compared.
        /// </summary>
        public string FilterListToString(string selectionListLogicalName, ArrayList shortFieldInfos)
        {
            var names = shortFieldInfos.OfType<ShortFieldInfo>()
                .Where(f => f.SelectionList != null && string.Equals(f.SelectionList.Substring(f.SelectionList.IndexOf(',') + 1),
                    selectionListLogicalName, StringComparison.OrdinalIgnoreCase))
                .Select(f => f.DisplayName);
            return string.Join(", ", names);
        }

        /// <summary>
        /// How many rows hold the value in the given column (case-insensitive).
        /// </summary>
        public int FindAllRowHandle(GridView view, string value, int columnIndex)
        {
            var column = view.Columns[columnIndex];
            int count = 0;
            for (int rowHandle = 0; rowHandle < view.RowCount; rowHandle++)
            {
                var cell = view.GetRowCellValue(rowHandle, column) as string;
                if (string.Equals(cell?.Trim(), value?.Trim(), StringComparison.OrdinalIgnoreCase))
                    count++;
            }
            return count;
        }

        /// <summary>
        /// The name itself when no row of the column holds it, else the name with the first free
        /// number appended; "FAILURE" for an empty name.
        /// </summary>
        public string GetNextFreeName(GridView view, string name, int columnIndex)
        {
            if (string.IsNullOrWhiteSpace(name)) return Failure;
            name = name.Trim();
            if (FindAllRowHandle(view, name, columnIndex) == 0) return name;
            for (int i = 1; i < int.MaxValue; i++)
            {
                var candidate = name + i;
                if (FindAllRowHandle(view, candidate, columnIndex) == 0) return candidate;
            }
            return Failure;
        }

        public void DeleteRow(GridView view)
        {
            view.DeleteRow(view.FocusedRowHandle);
        }
    }
}
