/*
 * Runs a modal dialog in which the user picks a table, a field of it, a scope of entries and one
 * of six replace-or-complete modes, then enters the new value, optionally with field placeholders.
 * On load most editors are two-way bound to the injected model, and the model's PropertyChanged
 * events drive the dialog back: scope captions, enabled options and the routes control follow its
 * state. The OK handler copies the chosen route, has the model verify, reports errors or asks
 * about warnings, runs the personal-data checks when they are active, then executes and closes
 * with DialogResult.Yes only if entries were changed. Bindings and the change handler name model
 * properties as strings, so renaming one needs matching edits here.
 */
using System;
using System.ComponentModel;
using System.Linq;
using ValnoRo;
using ValnoRo.Database.Schema;
using ValnoRo.PersonalData.Interfaces;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using BririZa.ReplaceAndCompleteFields.Model;
using BririZa.Properties;
using ValnoRo.ExportManager.Interfaces;


namespace BririZa.ReplaceAndCompleteFields.Dialog
{
	public partial class DlgReplaceAndCompeteFieldValues : XtraForm
	{
		#region private member
		/// <summary>
		/// Model behind every binding; it validates, holds the errors and warnings, and performs
		/// the change in Execute.
		/// </summary>
		private readonly IReplaceAndCompleteFieldValueModel _modelView;
		/// <summary>
		/// Decides whether the OK handler may close the dialog; within this class it is read only
		/// by OnBtnOk_Click.
		/// </summary>
		private bool _closingAllowed = true;
		/// <summary>
		/// Which subset of the six mode options EnableReplaceOptions leaves enabled.
		/// </summary>
		public enum ReplaceOptionEnable
		{
			NoOption=0,
            AllOptions,
            AllAndEmptyFields,
            AllFields
        }
		#endregion

		#region constructor
		/// <summary>
		/// The model must be passed in before InitializeComponent, because the handlers wired there
		/// use it.
		/// </summary>
		public DlgReplaceAndCompeteFieldValues(IReplaceAndCompleteFieldValueModel modelView)
		{
			_modelView = modelView;
			InitializeComponent();
			// Runs after InitializeComponent so the CheckedChanged handler is already attached and
			// pushes the first mode, ValueChecked 0 from the designer, into the model.
			InitializeOptions();
		}

		/// <summary>
		/// Looks up the help manager in the container; with none registered the null-conditional
		/// call does nothing. The topic is keyed by this assembly's name and the dialog's name.
		/// </summary>
		private void CallHelp()
        {
ValnoRo.GardatraMain.Container.ResolveType<ValnoRo.Help.Interfaces.IGardatraHelpManager>()?.CallHelp(System.Reflection.Assembly.GetAssembly(this.GetType()).GetName().Name, "DlgReplaceAndCompeteFieldValues");
        }
        #endregion



        #region private methods

        /// <summary>
        /// Inserts the selected field name as a placeholder at the caret of whichever new-value
        /// editor the model shows, the single-line one taking precedence. Nothing happens without a
        /// selection or when neither editor is shown.
        /// </summary>
        private void InsertFieldToNewFieldValueDefinition()
        {
             if (listBoxFields.SelectedItem!=null)
             {
                  // Example: item Name becomes <Name>, six characters long.
                  string fieldName = "<" + listBoxFields.SelectedItem+ ">";
                  // With text "Hi " and the caret at 3, the text becomes "Hi <Name>" and the caret
                  // moves to 3 + 6 = 9, just after the placeholder.
                  if (_modelView.ShowTextEdit)
                  {
                       int caretPosition = teNewFieldValue.SelectionStart;
                       teNewFieldValue.Text = teNewFieldValue.Text.Insert(caretPosition, fieldName);
                       teNewFieldValue.SelectionStart = caretPosition + fieldName.Length;
                  }
                  else if (_modelView.ShowMemo)
                  {
                       int caretPosition = meNewFieldValue.SelectionStart;
                       meNewFieldValue.Text = meNewFieldValue.Text.Insert(caretPosition, fieldName);
                       meNewFieldValue.SelectionStart = caretPosition + fieldName.Length;
                  }
             }
        }


        /// <summary>
        /// Starts the dialog in the complete-replace mode.
        /// </summary>
        private void InitializeOptions()
        {
	        rbReplaceAllFieldValueCompletly.Checked = true;
        }


        /// <summary>
        /// Sets the Enabled state of the six mode options; it does not change which one is checked.
        /// </summary>
        private void EnableReplaceOptions(ReplaceOptionEnable options)
        {
	        switch (options)
	        {
		        case ReplaceOptionEnable.NoOption:
                rbReplaceAllFieldValueCompletly.Enabled = false;
                 rbReplaceAllEmptyFieldValues.Enabled = false;
                 rbReplaceExactlyMatchingFieldValues.Enabled = false;
                 rbReplacePartialyMatchingFieldValues.Enabled = false;
                 rbCompleteFieldValuesOnBegin.Enabled = false;
                 rbCompleteFieldValuesOnEnd.Enabled = false;
                break;
		        case ReplaceOptionEnable.AllOptions:
                rbReplaceAllFieldValueCompletly.Enabled = true;
                rbReplaceAllEmptyFieldValues.Enabled = true;
                rbReplaceExactlyMatchingFieldValues.Enabled = true;
                rbReplacePartialyMatchingFieldValues.Enabled = true;
                rbCompleteFieldValuesOnBegin.Enabled = true;
                rbCompleteFieldValuesOnEnd.Enabled = true;
                break;
		        case ReplaceOptionEnable.AllAndEmptyFields:
                rbReplaceAllFieldValueCompletly.Enabled = true;
                rbReplaceAllEmptyFieldValues.Enabled = true;
                rbReplaceExactlyMatchingFieldValues.Enabled = false;
                rbReplacePartialyMatchingFieldValues.Enabled = false;
                rbCompleteFieldValuesOnBegin.Enabled = false;
                rbCompleteFieldValuesOnEnd.Enabled = false;
                break;
		        // Only the complete-replace option stays usable here.
		        case ReplaceOptionEnable.AllFields:
                rbReplaceAllFieldValueCompletly.Enabled = true;
                rbReplaceAllEmptyFieldValues.Enabled = false;
                rbReplaceExactlyMatchingFieldValues.Enabled = false;
                rbReplacePartialyMatchingFieldValues.Enabled = false;
                rbCompleteFieldValuesOnBegin.Enabled = false;
                rbCompleteFieldValuesOnEnd.Enabled = false;
                break;
	        }
        }

        #endregion private methods


        #region event handler

        private void OnBtnInsertField_Click(object sender, EventArgs e)
        {
             InsertFieldToNewFieldValueDefinition();
        }

        /// <summary>
        /// The designer also gives this button DialogResult.Cancel and makes it the form's
        /// CancelButton, so the form closes after this runs.
        /// </summary>
        private void OnBtnCancel_Click(object sender, System.EventArgs e)
        {
             this.DialogResult = DialogResult.Cancel;
             _closingAllowed = true;
        }

        /// <summary>
        /// Validates, asks about warnings and personal-data rules, executes, and closes with
        /// DialogResult.Yes only when every step passes and at least one entry would change.
        /// </summary>
        private void OnBtnOk_Click(object sender, System.EventArgs e)
        {
            // The route only counts while the routes control is visible; otherwise null is stored
            // so an older selection is not used.
            _modelView.CurrentSelectedRouteToAddress = this.ucRelationRoutesControl1.Visible
	                                                           ? this.ucRelationRoutesControl1.SelectedRoute
	                                                           : null;
            // Errors block execution outright; warnings only block it when the user declines one.
            if (_modelView.Verify() == false)
            {
                if (_modelView.Errors.Any())
                {
                    // Several errors go to a separate list dialog; a single one is shown in a
                    // message box.
                    if (_modelView.Errors.Count > 1)
                    {
                         using (DlgReplaceCompleteErrors dlg = new DlgReplaceCompleteErrors(_modelView.Errors))
                         {
                              dlg.ShowDialog(this);
                         }
                    }
                    else
                    {
                         ErrorMessageHelper error = _modelView.Errors.First();
                         XtraMessageBox.Show(this, error.ErrorMessage, GardatraMain.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                         // Return keeps the dialog open for the user to correct the input.
                         _closingAllowed = false;
                    }
                    return;
                }
                else if (_modelView.Warnings.Any())
                {
                    // Each warning is asked separately, and the No button is the default, so
                    // pressing Enter declines.
                    foreach (ErrorMessageHelper warning in _modelView.Warnings)
                    {
                         DialogResult result = XtraMessageBox.Show(this, warning.ErrorMessage, GardatraMain.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                         warning.UserDecideToAcceptWarning = result == DialogResult.Yes;
                    }
                    // One declined warning is enough to keep the dialog open.
                    _closingAllowed = _modelView.Warnings.All(w => w.UserDecideToAcceptWarning);
                }
            }
            else
            {
                _closingAllowed = true;
            }



            if (_closingAllowed)
            {
	            Scope scope;
	            // Maps the selected scope to the scope used by the personal-data prompt; an
	            // unexpected value is treated as the current entry.
	            switch ((AddressScope)_modelView.SelectedAddressScope)
	            {
		            case Model.AddressScope.CurrentAddress:
			            scope = Scope.Current;
			            break;
		            case Model.AddressScope.QueriedAddresses:
			            scope = Scope.Query;
			            break;
		            case Model.AddressScope.AllAddressesOrAllEntries:
			            scope = Scope.All;
			            break;
		            default:
			            scope = Scope.Current;
			            break;
	            }

                // The personal-data checks run only when that protection is active and the
                // new value in the shown editor is not blank.
                if (GardatraMain.GardatraStatusInfo.PbdActive && !string.IsNullOrWhiteSpace(_modelView.ShowMemo ? _modelView.TextMemo : _modelView.TextEditText))
                {
                     // Replac oder CompleteOption ?
                     var replaceOrComplete = (ReplaceAndCompleteOption)_modelView.CurrentReplaceAndCompleteOption;
                     // Only the two complete modes count as not replacing; the other four are
                     // replace modes.
                     bool replaceOption = !(replaceOrComplete == ReplaceAndCompleteOption.CompleteFieldValuesOnBegin ||
                                          replaceOrComplete == ReplaceAndCompleteOption.CompleteFieldValuesOnEnd);
                     // A true result means the change to this personal-data field is not allowed,
                     // so the dialog is cancelled without executing.
                     if (GardatraMain.Container.ResolveType<IPersonalDataControllerUI>().Presenter.HandleSourcePbdForReplaceAndAppendFieldValues(_modelView.CurrentSelectedFieldInfo.Table.LogicalName,
                                                                                                                                               _modelView.CurrentSelectedFieldInfo.LogicalName,
                                                                                                                                               replaceOption))
                     {
                          // Eine unzulässige Veränderung von Personenbezogenen Daten wird durchgeführt! Der Vorgang wird deshalb ABGEBROCHEN!
                         this.DialogResult = DialogResult.Cancel;
                         this.Close();
                         return;
                     }
                     // PBD: Im Falle gesperrter Adressen muss entschieden werden, ob diese gesondert behandelt werden sollen.
                     AskChageResult answer = GardatraMain.Container.ResolveType<IPersonalDataControllerUI>().AskPbdChangeFieldOption(_modelView.CurrentSelectedFieldInfo, scope);
                     // Cancel in the prompt cancels the whole operation.
                     if (answer == AskChageResult.Cancel)
                     {
                          this.DialogResult = DialogResult.Cancel;
                          this.Close();
                          return;
                     }
                     else
                     {
                          // Any answer other than Change makes Execute skip locked addresses.
                          _modelView.SkipPbdLockedAddresses = answer != AskChageResult.Change;
                     }
                }

                // Execute fills CountEntriesToChange, read just below.
                _modelView.Execute();
                // With zero entries the user is told and the dialog stays open for changed
                // settings.
                if (_modelView.CountEntriesToChange == 0) // Nichts wurde verändert
                {
                    XtraMessageBox.Show(this, string.Format(Resources.CompleteReplaceDlgnoEntrysToChange, _modelView.CountEntriesToChange), GardatraMain.MessageBoxTitle,
	                                  MessageBoxButtons.OK,
	                                  MessageBoxIcon.Asterisk);
                    _closingAllowed = false; // Kein exit!!
                }
            }
            // Reached in every case that did not return earlier, including after a declined
            // warning, where the flag is false.
            if (_closingAllowed)
            {
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
        }

      

        private void OnDlgReplaceAndCompeteFieldValues_FormClosing(object sender, FormClosingEventArgs e)
        {
        }


        /// <summary>
        /// Opens help when the title-bar help button is used.
        /// </summary>
        private void OnDlgReplacAndCompeteFieldValues_HelpButtonClicked(object sender,
           CancelEventArgs e)
        {
            CallHelp();
            // Cancel suppresses the form's own help-button handling, so only CallHelp runs.
            e.Cancel = true;
        }

        private void OnDlgReplacAndCompeteFieldValues_HelpRequested(object sender,
           HelpEventArgs hlpevent)
        {
            CallHelp();
        }

        /// <summary>
        /// Fills the lookups from the model, binds every editor, subscribes to model changes and
        /// lets the model finish its setup. Without any table the whole input area and OK are
        /// disabled instead.
        /// </summary>
        private void OnDlgReplacAndCompeteFieldValues_Load(object sender, System.EventArgs e)
        {
            try
            {
                // All bindings below assume at least one table exists.
                if (_modelView.TableInfos.Any())
				{
	                lookUpTable.Properties.DataSource = _modelView.TableInfos;
	                lookUpFieldToChange.Properties.DataSource = _modelView.FieldInfosSelection;
	                listBoxFields.DataSource = _modelView.FieldInfos;
	                lookUpFilter.Properties.DataSource = _modelView.Filters;

	                // OnPropertyChanged pushes each edit into the model at once, so the model can
	                // react before the editor loses focus.
	                lookUpTable.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", _modelView, "CurrentSelectedTableInfo", false,
	                                                                              DataSourceUpdateMode.OnPropertyChanged));
	                lookUpFieldToChange.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", _modelView, "CurrentSelectedFieldInfo", false,
	                                                                                   DataSourceUpdateMode.OnPropertyChanged));
	                lookUpFilter.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", _modelView, "CurrentSelectedFilterName", false,
	                                                                               DataSourceUpdateMode.OnPropertyChanged));

	                teNewFieldValue.DataBindings.Add(new System.Windows.Forms.Binding("Visible", _modelView, "ShowTextEdit", false, DataSourceUpdateMode.OnPropertyChanged));
	                meNewFieldValue.DataBindings.Add(new System.Windows.Forms.Binding("Visible", _modelView, "ShowMemo", false, DataSourceUpdateMode.OnPropertyChanged));
	                teNewFieldValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", _modelView, "TextEditText", false, DataSourceUpdateMode.OnPropertyChanged));
	                meNewFieldValue.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", _modelView, "TextMemo", false, DataSourceUpdateMode.OnPropertyChanged));


	                rgAdressSelection.DataBindings.Add(new System.Windows.Forms.Binding("SelectedIndex", _modelView, "SelectedAddressScope", false,
	                                                                           DataSourceUpdateMode.OnPropertyChanged));

	                teOldFieldValueToCompleteReplace.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", _modelView, "OldValueReplaceCompletely", false,
	                                                                                    DataSourceUpdateMode.OnPropertyChanged));
	                teOldFieldValueToPartReplace.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", _modelView, "OldValueReplacePartially", false,
	                                                                                DataSourceUpdateMode.OnPropertyChanged));


	                teOldFieldValueToCompleteReplace.DataBindings.Add(new System.Windows.Forms.Binding("Text", _modelView, "OldValueReplaceExactlyMatchingFieldValue", false,
	                                                                                    DataSourceUpdateMode.OnPropertyChanged));
	                teOldFieldValueToPartReplace.DataBindings.Add(new System.Windows.Forms.Binding("Text", _modelView, "OldValueReplacePartialyMatchingFieldValue", false,
	                                                                                DataSourceUpdateMode.OnPropertyChanged));


	                cbReplaceOnlyFirstMatch.DataBindings.Add(new System.Windows.Forms.Binding("Checked", _modelView, "ReplaceOnlyFirstMatch", false,
	                                                                                          DataSourceUpdateMode.OnPropertyChanged));
	                cbReplaceOnlyFirstMatch.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", _modelView, "ReplaceOnlyFirstMatchBoxEnabled", false,
	                                                                                          DataSourceUpdateMode.OnPropertyChanged));


	                lbRoutes.DataBindings.Add(new System.Windows.Forms.Binding("Visible", _modelView, "IsRoutesControlVisible", false, DataSourceUpdateMode.OnPropertyChanged));

                    // Subscribed before BindingDone so changes raised during it reach the handler.
                    _modelView.PropertyChanged += new PropertyChangedEventHandler(OnModelViewPropertyChanged);
	                // Must follow the bindings above, as the existing note says.
	                _modelView.BindingDone(); // needs databinding


	                // Drop-down rows are capped at 20: 35 tables give 20 rows, 7 tables give 7.
	                lookUpTable.Properties.DropDownRows = _modelView.TableInfos.Count > 20 ? 20 : _modelView.TableInfos.Count;
	                lookUpFieldToChange.Properties.DropDownRows = _modelView.FieldInfosSelection.Count > 20 ? 20 : _modelView.FieldInfosSelection.Count;
	                lookUpFilter.Properties.DropDownRows = _modelView.Filters.Count > 20 ? 20 : _modelView.Filters.Count;

	                lookUpTable.Refresh();
	                lookUpFilter.Refresh();
	                lookUpTable.Select();
	                lookUpTable.Focus();
				}
				else
				{
					// Without tables nothing can be chosen, so every group and OK are disabled;
					// Cancel stays usable.
					groupControl1.Enabled = false;
					gcAdressSelection.Enabled = false;
					gcChangeFieldValue.Enabled = false;
					groupControl2.Enabled = false;
					btnOk.Enabled = false;
				}
            }
            catch (Exception ex)
            {
                // A failure here is only logged, so the dialog can stay open with only part of its
                // bindings set.
                GardatraMain.Logger.Error("Error in OnDlgReplacAndCompeteFieldValues_Load", ex);
            }
        }

      

        #endregion events
        private void OnListBoxFields_DoubleClick(object sender, EventArgs e)
        {
             InsertFieldToNewFieldValueDefinition();
        }

        /// <summary>
        /// Mirrors model state into controls that are not bound directly: scope captions and item
        /// states, drop-down sizes, the routes control and which mode options are enabled.
        /// </summary>
        private void OnModelViewPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
             // Items 0 to 2 are the three scope choices created in the designer; their captions
             // depend on whether the table is the address table.
             if (e.PropertyName.Equals("CurrentSelectedTableInfo"))
             {
                  if (rgAdressSelection?.Properties != null)
                  {
                       // Requires a selected table, since LogicalName is read without a null
                       // check.
                       if (_modelView.CurrentSelectedTableInfo.LogicalName.Equals(TableInfo.Addresses.LogicalName))
                       {
                            rgAdressSelection.Properties.Items[0].Description =Resources.CompleteReplaceDlgEntrySelectionItem1_Addresses;
                            rgAdressSelection.Properties.Items[1].Description = Resources.CompleteReplaceDlgEntrySelectionItem2_Addresses;
                            rgAdressSelection.Properties.Items[2].Description = Resources.CompleteReplaceDlgEntrySelectionItem3_Addresses;
                       }
                       else
                       {
                            rgAdressSelection.Properties.Items[0].Description = Resources.CompleteReplaceDlgEntrySelectionItem1_NotAddresses;
                            rgAdressSelection.Properties.Items[1].Description = Resources.CompleteReplaceDlgEntrySelectionItem2_NotAddresses;
                            rgAdressSelection.Properties.Items[2].Description = Resources.CompleteReplaceDlgEntrySelectionItem3_NotAddresses;
                       }
                  }
             }
             else if (e.PropertyName.Equals("CurrentSelectedFieldInfo"))
             {
                  // The field list is resized with the same cap of 20 used on load.
                  lookUpFieldToChange.Properties.DropDownRows = _modelView.FieldInfosSelection.Count > 20 ? 20 : _modelView.FieldInfosSelection.Count;
             }
             else if (e.PropertyName.Equals("CurrentSelectedFilterName"))
             {
                  lookUpFilter.Properties.DropDownRows = _modelView.Filters.Count > 20 ? 20 : _modelView.Filters.Count;
             }
             else if (e.PropertyName.Equals("IsRoutesControlVisible"))
             {
                  // The routes control is rebuilt for routes from the current table to the address
                  // table before it is shown.
                  if (_modelView.IsRoutesControlVisible)
                  {
                       this.ucRelationRoutesControl1.ReInit(_modelView.CurrentSelectedTableInfo, TableInfo.Addresses, null, ValnoRo.Database.BusinessObjects.Schema.RelationRouteType.RecordsWithRelationToTable);
                       ucRelationRoutesControl1.Refresh();
                  }
                  this.ucRelationRoutesControl1.Visible = _modelView.IsRoutesControlVisible;
                  
             }
             // These checks are a separate chain, apart from the one above.
             if (e.PropertyName.Equals("IsCurrentAddressAllowed"))
             {
                  if (rgAdressSelection?.Properties != null)
                  {
                       rgAdressSelection.Properties.Items[0].Enabled = _modelView.IsCurrentAddressAllowed;
                  }
             }
             else if (e.PropertyName.Equals("IsQueriedEntrysAllowed"))
             {
                  if (rgAdressSelection?.Properties != null)
                  {
                       rgAdressSelection.Properties.Items[1].Enabled = _modelView.IsQueriedEntrysAllowed;
                  }
             }

             else if (e.PropertyName.Equals("AllReplaceOptionsAllowed"))
             {
	             // All six modes are allowed; otherwise the field's type decides which are left.
	             if (_modelView.AllReplaceOptionsAllowed)
	             {
                    EnableReplaceOptions(ReplaceOptionEnable.AllOptions);
	             }
	             else 
	             {
		             // Text fields and Unicode memo fields keep complete replace and
		             // replace-empty; every other type keeps only complete replace.
		             if (_modelView.CurrentSelectedFieldInfo.Type == ValnoRo.Database.BusinessObjects.Schema.FieldType.Text ||
		                 _modelView.CurrentSelectedFieldInfo.Definition.SqlType == ValnoRo.Database.BusinessObjects.Schema.DbType.UnicodeMemo)
		             {
			             EnableReplaceOptions(ReplaceOptionEnable.AllAndEmptyFields);
					  }
                      else
                      {
	                      EnableReplaceOptions(ReplaceOptionEnable.AllFields);
                      }
	             }
             }
        }

        /// <summary>
        /// Shared by all six mode options, which the designer puts in one radio group with checked
        /// values 0 to 5 and unchecked value -1.
        /// </summary>
        private void ReplaceOrCompleteOption_CheckedChanged(object sender, EventArgs e)
        {
	        var checkEdit = sender as CheckEdit;
	        if (checkEdit is null)
		        return;
	        // The option being unchecked also raises this event and is ignored, so -1 never
	        // reaches the model; for example, checking complete-on-end stores 5.
	        if (checkEdit.Checked)
	        {
		        _modelView.CurrentReplaceAndCompleteOption = Convert.ToInt32(checkEdit.EditValue);
	        }
		  
        }
    }
}
