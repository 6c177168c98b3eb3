/*
 * Finds which extended personal-data functions are connected to a selection list. Init must run
 * before the other methods. It resolves IPersonalDataController from the container and keeps the
 * functions whose SelectionListNameToSave is not the empty string. If the controller or its
 * settings are missing, it keeps an empty list instead. Data exposes that same set and can replace
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValnoRo;
using ValnoRo.PersonalData.Classes;
using ValnoRo.PersonalData.Interfaces;

namespace BririZa.SelectionListManager.Helper
{
    public class SelectionListPbdHelper
    {
        public IEnumerable<ExtendedPbdFunction> Data
        {
            get { return _data; }
            set { _data = value; }
        }

        private IEnumerable<ExtendedPbdFunction> _data;

        public void Init()
        {
            IPersonalDataController personalDataController = GardatraMain.Container.ResolveType<IPersonalDataController>();
            if (personalDataController?.CurrentPersonalDataSettings?.ExtendedPbdFunktions != null)
            {
                // Where is deferred, so the filter runs against the settings collection each time
                // _data is enumerated.
                _data = personalDataController.CurrentPersonalDataSettings.ExtendedPbdFunktions
                    .Where(x => x.SelectionListNameToSave != string.Empty
                                || x.SelectionListNameToSave == null);
            }
            else
            {
                _data = new List<ExtendedPbdFunction>();
            }
        }

        public string GetConnectedString(string selectionListName)
        {
            string fktName = string.Empty;
            foreach (ExtendedPbdFunction extFunction in _data)
            {
                // Only the part after the first comma is compared. With no comma, IndexOf returns
                // -1 and the whole value is compared. For example, "X,Orders" matches "Orders".
                if (extFunction.SelectionListNameToSave != null
                    && extFunction.SelectionListNameToSave.Substring(extFunction.SelectionListNameToSave.IndexOf(",", StringComparison.Ordinal) + 1) == selectionListName)
                {
                    // Names of all matching functions are joined with no separator.
                    fktName = fktName + extFunction.FunctionName;
                }
            }
            return fktName;
        }

        public bool SelectionListAssignedToPbd(string selectionlistName)
        {
            // Surrounding braces are stripped, so "{Orders}" and "Orders" match alike. Unlike
            // GetConnectedString, this compares the whole stored value.
            if (selectionlistName.StartsWith("{") && selectionlistName.EndsWith("}"))
            {
                selectionlistName = selectionlistName.Substring(1, selectionlistName.Length - 2);
            }

            return _data.Any(x => x.SelectionListNameToSave == selectionlistName);
        }
    }
}
