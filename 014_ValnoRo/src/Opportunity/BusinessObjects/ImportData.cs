/*
 * Holds the state of a CSV import. ImportData2 keeps the chosen file, an observable list of column
 * names and a binding list of ProductImportFieldMapItem entries. Each entry pairs a file column
 * name with a database field's physical and logical name, data type and required flag. Each entry
 * keeps one error text per property in a hashtable seeded with its five property names and exposes
 * them through IDataErrorInfo, so a bound UI can show a message beside each field. ImportError
 * holds a separate, item-level message, which Error also returns.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Collections.ObjectModel;
using ValnoRo.Database.BusinessObjects.Schema;

namespace ValnoRo.Opportunity.BusinessObjects
{
    /// <summary>
    /// Business object represents a CSV-data import
    /// </summary>
    public class ImportData2 : INotifyPropertyChanged
    {
        #region Properties

        private ObservableCollection<String> _columnList;
        /// <summary>
        /// Replacing the whole collection raises ColumnList; items added to or removed from it are
        /// reported by the collection's own CollectionChanged event instead.
        /// </summary>
        public ObservableCollection<String> ColumnList
        {
            get { return _columnList; }
            set
            {
                _columnList = value;
                OnPropertyChanged("ColumnList");
            }
        }
        
        private FileInfo _csvFile;
        /// <summary>
        /// CSV-file
        /// </summary>
        public FileInfo CsvFile
        {
            get
            {
                return _csvFile;
            }
            set
            {
                _csvFile = value;
                OnPropertyChanged("CsvFile");
            }
        }

        /// <summary>
        /// Assigning a new list raises no PropertyChanged. Edits inside an entry surface as the
        /// BindingList's ListChanged events, because the item type implements
        /// INotifyPropertyChanged.
        /// </summary>
        private BindingList<ProductImportFieldMapItem> _fieldMapItems;
        /// <summary>
        /// Field mapping items
        /// </summary>
        public BindingList<ProductImportFieldMapItem> FieldMapItems
        {
            get
            {
                return _fieldMapItems;
            }
            set
            {
                _fieldMapItems = value;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Both lists start empty so callers can add to them without null checks; the ColumnList
        /// notification raised here reaches no handler, since none can be attached yet.
        /// </summary>
        public ImportData2()
        {
            ColumnList = new ObservableCollection<string>();
            FieldMapItems = new BindingList<ProductImportFieldMapItem>();
        }

        #endregion
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Callers in this class pass the name explicitly; CallerMemberName fills it only when a
        /// member calls without an argument. The null-conditional call makes raising with no
        /// subscribers do nothing.
        /// </summary>
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Item which maps a csv-column to a data-base field
    /// </summary>
    public class ProductImportFieldMapItem : INotifyPropertyChanged, IDataErrorInfo
    {
        /// <summary>
        /// Physical database field name
        /// </summary>
        public string PositionFieldName
        {
            get { return _positionFieldName; }
            set
            {
                _positionFieldName = value;
                OnPropertyChanged("PositionFieldName");
            }
        }

        /// <summary>
        /// logical database field name
        /// </summary>
        public string PositionFieldLogicalName
        {
            get { return _positionFieldLogicalName; }
            set
            {
                _positionFieldLogicalName = value;
                OnPropertyChanged("PositionFieldLogicalName");
            }
        }

        /// <summary>
        /// Name of column in CSV file, which will be inserted into the database field
        /// </summary>
        public string ImportFileFieldName
        {
            get { return _importFileFieldName; }
            set
            {
                _importFileFieldName = value;
                OnPropertyChanged("ImportFileFieldName");
            }
        }

        private DbType _dataType;
        /// <summary>
        /// The field data type of physical field
        /// </summary>
        public DbType DataType
        {
            get { return _dataType; }
            set
            {
                _dataType = value;
                OnPropertyChanged("DataType");
            }
        }

        private bool _required;
        private string _positionFieldLogicalName;
        private string _positionFieldName;
        private string _importFileFieldName;
        /// <summary>
        /// Item-level message kept apart from the per-property texts in _propertyErrors; it is
        /// returned by both ImportError and Error.
        /// </summary>
        private string _importError;

        /// <summary>
        /// Wert im Csv-Feld muss zwingend vorhanden sein
        /// </summary>
        public bool Required
        {
            get { return _required; }
            set
            {
                _required = value;
                OnPropertyChanged("Required");
            }
        }

        /// <summary>
        /// Errors in dictionary
        /// </summary>
        readonly System.Collections.Hashtable _propertyErrors;
        
        /// <summary>
        /// Every property name SetColumnError should accept must be seeded here, because
        /// SetColumnError ignores keys that are not present, so a missing name could never carry an
        /// error.
        /// </summary>
        public ProductImportFieldMapItem()
        {
            _propertyErrors = new System.Collections.Hashtable
                                  {
                                      {"ImportFileFieldName", ""},
                                      {"PositionFieldLogicalName", ""},
                                      {"PositionFieldName", ""},
                                      {"Required", ""},
                                      {"DataType", "" }
                                  };
        }

        /// <summary>
        /// Reset all errors
        /// </summary>
        public void ClearErrors()
        {
            // Each call raises events only for properties whose text was non-empty, since
            // SetColumnError returns early when the value is unchanged.
            SetColumnError("ImportFileFieldName", "");
            SetColumnError("PositionFieldLogicalName", "");
            SetColumnError("PositionFieldName", "");
            SetColumnError("Required", "");
            SetColumnError("DataType", "");
        }

        /// <summary>
        /// Unknown names and cleared fields both yield an empty string, which IDataErrorInfo
        /// consumers read as no error.
        /// </summary>
        public string GetColumnError(string element)
        {
            // Gib den Fehlertext zurück, wenn dieser in der Hashtable enthalten ist
            return (_propertyErrors.ContainsKey(element)) ? (string)_propertyErrors[element] : "";
        }

        /// <summary>
        /// Fehler innerhalb des Felds setzen/löschen
        /// </summary>
        /// <param name="element">Feld, auf welchem der Fehler anzeigt werden soll</param>
        /// <param name="error">Fehlertext oder Empty string = Kein Fehler</param>
        public void SetColumnError(string element, string error)
        {
            if (_propertyErrors.ContainsKey(element))
            {
                // Skipping unchanged text avoids redundant notifications; for example, clearing a
                // field that is already empty raises nothing.
                if ((string)_propertyErrors[element] == error) return;
                _propertyErrors[element] = error;
                // Error is raised first, then the property itself, so a binding on that property
                // re-reads this[element] and picks up the new text.
                OnPropertyChanged("Error");
                OnPropertyChanged(element);
            }
        }


        /// <summary>
        /// <see cref="IDataErrorInfo"/>.
        /// </summary> 
        public string this[string columnName]
        {
            get { return GetColumnError(columnName); }
        }

        /// <summary>
        /// <see cref="IDataErrorInfo"/>.
        /// </summary> 
        public string Error
        {
            get { return _importError; }
        }

        public string ImportError
        {
            get { return _importError; }
            set
            {
                // Repeating a non-null value raises nothing; assigning null while already null
                // passes this check and still raises both notifications.
                if (_importError != null && _importError == value) return;
                _importError = value;
                OnPropertyChanged("ImportError");
                // Error returns the same field, so both names are announced.
                OnPropertyChanged("Error");
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
