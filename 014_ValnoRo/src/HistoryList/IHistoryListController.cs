using System;
using System.Collections.Generic;
using ValnoRo.Database.Data;

namespace ValnoRo.HistoryList
{
    /// <summary>
    /// History List
    /// </summary>
    public interface IHistoryListController
    {
        /// <summary>
        /// Adds aan record to the history list
        /// </summary>
        /// <param name="record"></param>
        void AddRecord(Address record);

        /// <summary>
        /// Ads a recordID to the database.
        /// </summary>
        /// <param name="id"></param>
        void AddRecord(int id);

        /// <summary>
        /// Removes all records from the HistoryList
        /// </summary>
        void RemoveAll();

        /// <summary>
        /// Removes a record with the specified id from the HistoryList
        /// </summary>
        /// <param name="id"></param>
        void RemoveRecord(int id);

        /// <summary>
        /// Saves the list of HistoryItems to the database.
        /// </summary>
        void SaveAll();

        /// <summary>
        /// Queries all HistoryItems and loads them into the HistoryList
        /// </summary>
        void QueryAll();

        /// <summary>
        /// Returns the current list of HistoryRecord's
        /// </summary>
        /// <returns>List of HistoryRecords,never <c>null</c></returns>
        IList<Address> GetAll();

        /// <summary>
        /// Loads the prefilled list from the database.
        /// </summary>
        void Load(bool refresh);

        /// <summary>
        /// Returns the amount of records within the list.
        /// </summary>
        int Count();

        /// <summary>
        /// Dispatched on change, when an items gets added or removed.
        /// </summary>
        event EventHandler<EventArgs> ListChanged;
    }
}
