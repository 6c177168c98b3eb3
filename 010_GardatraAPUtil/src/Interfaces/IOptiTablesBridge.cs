/*
 * Declares a COM contract for table work around the PortoInfo, Packliste and Result tables, each
 * with Create, Open, Close and Add methods. It also provides a cursor over PortoInfo records,
 * utility calls for counting, deleting and renaming, raw database handling, and conversions
 * between Plz and Leitbereich values.
 */
using System.Runtime.InteropServices;

namespace Gardatra.APUtil.Interfaces
{
    [ComVisible(true)]
	[Guid("6171664E-09AA-45E1-8B80-1B3317AFECB9")]
    public interface IOptiTablesBridge
    {
        void PortoInfoCreate();
        void PortoInfoOpen();
        void PortoInfoClose();
        void PortoInfoAdd(int AdrId, string key, string plaVKZ, byte boxDelStyle, string bundArt, string sVkz, string csVkz);
        void PortoInfoSetSortOrder(string SortName);
        void PortoInfoSetIndex(string indexName);
        void PortoInfoSetMarker(string marker);
        void PortoInfoSetMarker2(string marker, int count);
        bool PortoInfoMoveFirst();
        bool PortoInfoMoveNext();
        bool PortoInfoMoveCount(int count);
        void PortoInfoDelete();
        string PortoInfoGetKey();
        /// <summary>
        /// Returns the address id as a string, although PortoInfoAdd takes it as an int.
        /// </summary>
        string PortoInfoGetAdrId();

        // util
        int GetRecordCount(string tableName, string where);
        void DeleteTopRecords(int count, string addressTableName);
        void RenameTable(string oldName, string newName);
        string BuildWhereIn(string selectSql, string fieldName);

        // packliste
        void PacklisteCreate();
        void PacklisteOpen();
        void PacklisteClose();
        /// <summary>
        /// Takes the box delivery style as a byte, as PortoInfoAdd does, while the pallet delivery
        /// style is a string.
        /// </summary>
        void PacklisteAdd(string palDelStyle, int paletteNumber, byte boxDelStyle, string vkzString,
            string bundart, int boxnummer, string fromPlz, string toPlz, int lettersInBox, int cumulativeSum);

        // result table
        void ResultCreate();
        void ResultOpen();
        void ResultClose();
        void ResultAdd(string infoString, int anzahl, string einzelPreis, double rabatt, string gesamtPreis);

        //database support
        void CloseDatabase();
        void OpenDatabase(string fileName);
        void CreateDatabase(string fileName);
        bool ExistTable(string tableName);
        void ExecuteSql(string sqlString);

        // Leitbereich Repräsentanz
        void OpenLeitbereichDatabase(string plzFileDir);
        void CloseLeitbereichDatabase();
        void PlzToLeitbereichOpen();
        void PlzToLeitbereichClose();
        /// <summary>
        /// The Leitbereich lookups run in both directions: PlzToLeitbereich and LeitbereichToPlz
        /// convert single values, and PlzRangeFromLb returns a range as one string.
        /// </summary>
        bool IsValidPlz(string plz);
        string PlzToLeitbereich(string plz);
        string LeitbereichToPlz(string leitbereich);
        string PlzRangeFromLb(string leitbereich);

        // UI Kompatibilität
        bool CheckDatabaseCompatibility();
    }
}
