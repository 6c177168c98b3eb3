using System;
using System.Drawing;
using ValnoRo.Filters.Interfaces;
using ValnoRo.Utilities;
using DevExpress.Data.Filtering;

namespace ValnoRo.Filters.Classes
{
    #region FilterItem

    /// <summary>
    /// Stellt ein allgemeines Objekt für einen Filter dar
    /// </summary>
    public class FilterItem : IFilter
    {
        #region Attribute(n) 

        /// <summary>
        /// Variable zum Speichern der Eindeutigen ID des Filter
        /// </summary>
        private int _ID;

        /// <summary>
        /// Variable zum Speichern der Bezeichnung des Filter
        /// </summary>
        private string _Caption;

        /// <summary>
        /// Variable zum Speichern der Beschreibung des Filter
        /// </summary>
        private string _Description = string.Empty;

        /// <summary>
        /// Variable zum Speichern des Gültigkeitbereichs des Filter
        /// </summary>
        private string _Scope = string.Empty;

        /// <summary>
        /// Variable zum Speichern des Bildes des Filter
        /// </summary>
        private Image _Image;

        /// <summary>
        /// Variable zum Speichern des Filterkriterium des Filter
        /// </summary>
        private CriteriaOperator _FilterCriteria;

        /// <summary>
        /// Variable zum Speichern der Tabellenid des Filter
        /// </summary>
        private int _TableID;

        /// <summary>
        /// Variable zum Speichern der Abfragekennzeichnung des Filter
        /// </summary>
        private FilterType _FilterType = FilterType.LastQueryFilter;

        /// <summary>
        /// Variable zum Speichern der Standardkenzeichnung des Filter
        /// </summary>
        private bool _IsDefaultFilter;
        #endregion

        #region Konstruktoren

        /// <summary>
        /// Erzeugt eine neue Instanz der Klasse "FilterItem"
        /// </summary>
        public FilterItem() { }

        /// <summary>
        /// Erzeugt eine neue Instanz der Klasse "FilterItem"
        /// </summary>
        /// <param name="tableID">Eindeutige ID der Tabelle in der dieser Filter zutrifft</param>
        /// <param name="caption">Bezeichnung des Filter</param>
        /// <param name="scope">Gültigkeitsbereich des Filter</param>
        /// <param name="criteria">Filterkriterium des Filter</param>
        public FilterItem(int tableID, string caption, string scope, CriteriaOperator criteria)
        {
            // The ID stays 0 here; it is only set later through IFilter.ID, and FilterType stays
            // LastQueryFilter unless set.
            _TableID = tableID;
            _Caption = caption;
            _Scope = scope;
            // The criteria object is stored by reference, so later changes to it show through this
            // filter.
            _FilterCriteria = criteria;
        }
        #endregion

        #region Eigenschaften

        /// <summary>
        /// Stellt die Eindeutige ID des Filter dar
        /// </summary>
        int IFilter.ID
        {
            // All IFilter members but FilterType are implemented explicitly, so callers must hold
            // the object as IFilter to reach them.
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// Stellt die Bezeichnung des Filter dar
        /// </summary>
        string IFilter.Caption
        {
            get { return _Caption; }
            set { _Caption = value; }
        }


        /// <summary>
        /// Stellt die Beschreibung des Filter dar
        /// </summary>
        string IFilter.Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        /// <summary>
        /// Stellt den Gültigkeitsbereich des Filter dar
        /// </summary>
        string IFilter.Scope
        {
            get { return _Scope; }
            set { _Scope = value; }
        }

        /// <summary>
        /// Stellt das Bild des Filter dar
        /// </summary>
        Image IFilter.Image
        {
            get { return _Image; }
            set { _Image = value; }
        }

        /// <summary>
        /// Stellt das Filterkriterium des Filter dar
        /// </summary>
        CriteriaOperator IFilter.FilterCriteria
        {
            get { return _FilterCriteria; }
            set { _FilterCriteria = value; }
        }

        /// <summary>
        /// Stellt die Eindeutige ID der Tabelle dar für die dieser Filter zutrifft
        /// </summary>
        int IFilter.TableID
        {
            get { return _TableID; }
            set { _TableID = value; }
        }

        /// <summary>
        /// Stellt die Filterart dar
        /// </summary>
        public FilterType FilterType
        {
            // FilterType is the only public member of the class itself; it defaults to
            // LastQueryFilter, so a filter built with either constructor counts as a last query
            // until reassigned.
            get { return _FilterType; }
            set { _FilterType = value; }
        }

        /// <summary>
        /// Stellt die Kennzeichnung ob dieser Filter Standardfilter ist 
        /// </summary>
        bool IFilter.IsDefaultFilter
        {
            // Nothing here keeps only one filter per table marked as default; that rule, if any,
            // lies with the callers.
            get { return _IsDefaultFilter; }
            set { _IsDefaultFilter = value; }
        }
        #endregion
    }
    #endregion
}
