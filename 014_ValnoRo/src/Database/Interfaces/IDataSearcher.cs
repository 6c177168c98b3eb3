namespace ValnoRo.Database.Interfaces
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Search across the address tables; a search is started first and its hits are then read step
    /// by step.
    /// </summary>
    public interface IDataSearcher
    {
        /// <summary>
        /// Findet den ersten Treffer in den Registry-Keys SYM, TEL, ... und copy1,2 und gibt die Id zurück.
        /// Die Methode ist multimandantenfähig. es werden die IDs der zum Adressen Table des aktuellen Mandanten gehörenden Datensätze ermittelt. 
        /// </summary>
        /// <returns>die Id des gefundene Datensatzes  oder -1 falls nichts gefunden wurde.</returns>
        #region GetFirstIdMatches
        int GetFirstIdMatches(string fieldName, string searchValue, bool inQueryOnly);
        #endregion GetFirstIdMatches

        /// <summary>
        /// Gibt den nächsten Treffer der momentanen Suche zurück.
        /// </summary>
        /// <returns></returns>
        int GetNextSearchId();

        /// <summary>
        /// Findet den ersten Treffer in den der spezifizierten Felder und gibt die Id zurück.
        /// Die Suche durchsucht alle Tabellen der Typen: Addresse, Kontakt, Zusatzdaten, Opportunity - also auch Kontakte verschiedener Addressen.
        /// Wird ein Treffer in einem Kontakt gefunden, wird die EINDEUTIGE ID der AdresseGefunden an den/die Aufrufer geliefert und die ID des kontaktes gemerkt.
        /// Wird ein Treffer in einem Zusatzdatensatz gefunden, wird die EINDEUTIGE ID der ADresse geliefert und die ID des Zusatzdatensatzes gemerkt.
        /// 
        /// Dringende Empfehlung: Bei der Implementierung eines Multimandantencodes aus Modulen heraus. use AdressenID.getMandantObjekt() 
        /// Achten sie dabei auch auf mögliche "Sicherheitswerte" für die Stati der Kommadoerzeugung und Abfragen. Die DLL achtet momentan nicht auf Statusrückgaben!
        /// </summary>
        /// <param name="fieldNames">Felder die zu berücksichtigen sind</param>
        /// <param name="searchValue">Suchtext</param>
        /// <param name="inQueryOnly">wenn true, nur innerhalb bestehender Abfage / wenn false, nur im gesamten bestand. wird zuerst true gesetzt werden muss auch im vorhinein entschieden werden ob eine abfrage existiert/ sinnvoll ist.</param>
        void InitMultiColumnSearch(IEnumerable<string> fieldNames, string searchValue, bool inQueryOnly);

        /// <summary>
        /// Startet den Indexer und sucht nach einem Eintrag in einem Indexfeld.
        /// </summary>
        bool StartIndexSearch(string columnLogicalName, string searchValue);

        /// <summary>
        /// Sort columns of the current search.
        /// </summary>
        IEnumerable<ISearchSortColumn> GetCurrentSortInfo();

        /// <summary>
        /// Name of the column the results are sorted by.
        /// </summary>
        string GetSortOrderColumnName();

        /// <summary>
        /// Asynchrone Suche nach .NET-Literal in den angegebenen Table-Felder ausgeführt
        /// </summary>
        /// <param name="tableNames">Die Tabellen</param>
        /// <param name="searchValue">Der Suchtext</param>
        /// <param name="inQueryOnly">
        /// Suche innerhalb der Abfrage oder im gesamten Bestand
        /// </param>
        Task<bool> FindFullTextAsync(IEnumerable<string> tableNames, string searchValue, bool inQueryOnly, CancellationToken cancellationToken);

        /// <summary>
        /// SYNCHRONE Suche nach .NET-Literal in den angegebenen Table-Felder ausgeführt
        /// </summary>
        /// <param name="tableNames">Die Tabellen</param>
        /// <param name="searchValue">Der Suchtext</param>
        /// <param name="inQueryOnly">
        /// Suche innerhalb der Abfrage oder im gesamten Bestand
        /// </param>
        bool FindFullText(IEnumerable<string> tableNames, string searchValue, bool inQueryOnly);
        /// <summary>
        /// Suche nach weiteren Treffern.
        /// </summary>
        /// <returns>
        /// true: 
        /// Es wurd ein weiterer Treffer gefunden und die Felder GetHitxxx gefüllt.
        ///
        /// false:
        /// Es wans KEIN weiterer Treffer gefunden
        /// </returns>
        bool FindFullTextNext();
        /// <summary>
        /// Id of the current full text hit; read it after FindFullText or FindFullTextNext returned
        /// true.
        /// </summary>
        int GetFullTextMatchId();
        /// <summary>
        /// Liefert den Name der Tabelle, in der der Treffer gefunden wurde.
        /// Aus technischen Gründen wird immer ein String geliefert, er ist aber ein Zahlencode der vom System eingesetzt wird. 
        /// Um speziell nach Felden suchen zu können sollte die Methode nicht direkt verwendet werden, sondern die Core.DAL-Bindings.
        /// </summary>
        /// <returns></returns>
        string GetHitTableName();

        /// <summary>
        /// Returns the name of the table where the match  was found
        /// </summary>
        /// <returns></returns>
        string GetHitTableLogicalName();

        /// <summary>
        /// Returns the name of the field where the match was found
        /// </summary>
        /// <returns></returns>
        string GetHitFieldName();

        /// <summary>
        /// Returns the text included a marker for the match
        /// Default is: [[MATCH]]
        /// </summary>
        /// <returns></returns>
        string GetHitSearchResult();

        /// <summary>
        /// Schließt den Indexsearcher
        /// </summary>
        void Close();
    }
}
