/*
 * Adds per-column validation errors to a foreign key creation definition through IDataErrorInfo,
 * so a bound editor can show them. Validate runs a caller-supplied function and keeps the error
 * dictionary it returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ValnoRo.GridControls.Classes
{
    public class ForeignKeyCreationDefinitionView:ForeignKeyCreationDefinition, IDataErrorInfo
    {
        public ForeignKeyCreationDefinitionView()
        {
            
        }

        private Dictionary<string, string> _columnErrors;

        public string Error
        {
            get { return "";}
        }

        public string this[string columnName]
        {
            get
            {
                // Columns without a stored error, and every column before Validate has run, get an
                // empty string.
                if (_columnErrors!=null && _columnErrors.ContainsKey(columnName))
                {
                    return _columnErrors[columnName];
                }
                return "";
            }
        }

        public string ViewGridName { get; set; }

        public bool Validate(Func<ForeignKeyCreationDefinitionView, Dictionary<string, string>> validateFunction)
        {
            _columnErrors = validateFunction.Invoke(this);
            // Only a null result counts as valid; any returned dictionary, even an empty one,
            // makes this return false.
            return _columnErrors==null;
        }
    }
}
