using System;
using System.Collections.Generic;
using System.ComponentModel;
using ValnoRo.Database.Schema;

namespace BririZa.ReplaceAndCompleteFields.Model
{
  /// <summary>
  /// Which addresses a replace or complete operation acts on.
  /// </summary>
  public enum AddressScope
  {
    CurrentAddress,

    QueriedAddresses,

    AllAddressesOrAllEntries
  }

  public interface IReplaceAndCompleteFieldValueModel : INotifyPropertyChanged
  {
    /// <summary>
    /// Holds an AddressScope value stored as an int.
    /// </summary>
    int SelectedAddressScope { get; set; } //AddressScope

    bool AllReplaceOptionsAllowed { get; set; }

    /// <summary>
    /// When false, the current-address scope cannot be selected.
    /// </summary>
    bool IsCurrentAddressAllowed { get; set; }

    /// <summary>
    /// Read-only. Tells whether the queried-entries scope may be chosen.
    /// </summary>
    bool IsQueriedEntrysAllowed { get; }

    /// <summary>Gets a list of filters.</summary>
    /// <value>The filters.</value>
    BindingList<string> Filters { get; }

    /// <summary>
    /// Localized string of DialogBox at The moment of running
    /// </summary>
    /// <value>A string with the localized Text "Änderung von Feldwerten bestätigen", "Confirm change in Field Values"</value>
    string ConfirmFieldValueChangesDlgCaption { get; }

    /// <summary>Gets a list of tableInfos.</summary>
    /// <value>The  tableInfos.</value>
    List<TableInfo> TableInfos { get; }

    /// <summary>Gets the currently displayed error messages.</summary>
    /// <value>The errors.</value>
    List<ErrorMessageHelper> Errors { get; }

    /// <summary>Gets the currently displayed warning messages.</summary>
    /// <value>The warnings.</value>
    List<ErrorMessageHelper> Warnings { get; }

    /// <summary>
    /// The name or the guid of the selected but not yet saved filter
    /// to use when replacing or completing field values
    /// </summary>
    /// <value>The name of the current selected filter.</value>
    string CurrentSelectedFilterName { get; set; }

    /// <summary>Gets the number of entries to change.</summary>
    /// <value>The count entries to change.</value>
    int CountEntriesToChange { get; }

    /// <summary>Gets the number of entries to change.</summary>
    /// <value>The count entries to change.</value>
    int CountEntriesToChangeByStart { get; }

    /// <summary>Gets the number of changed entries.</summary>
    /// <value>The count changed entries.</value>
    int CountChangedEntries { get; }

    /// <summary>Gets the current selected route to an address.</summary>
    /// <value>The current selected route.</value>
    RelationRoute CurrentSelectedRouteToAddress { get; set; }

    /// <summary>
    /// Gets the current entry to change display string which identifies a single
    /// address uniquely.
    /// </summary>
    /// <value>The current entry to change display string.</value>
    string CurrentEntryToChangeDisplayString { get; }

    /// <summary>Gets the current entry to change old value.</summary>
    /// <value>The current entry to change old value.</value>
    string CurrentEntryToChangeOldValue { get; }

    /// <summary>Gets the current entry to change new value.</summary>
    /// <value>The current entry to change new value.</value>
    string CurrentEntryToChangeNewValue { get; }

    /// <summary>Gets a value indicating whether [old value replace partially].</summary>
    /// <value><c>true</c> if [old value replace partially]; otherwise, <c>false</c>.</value>
    bool OldValueReplacePartially { get; }

    /// <summary>Gets or sets the old value replace partialy matching field value.</summary>
    /// <value>The old value replace partialy matching field value.</value>
    string OldValueReplacePartialyMatchingFieldValue { get; set; }

    /// <summary>Gets a value indicating whether [old value replace completely].</summary>
    /// <value><c>true</c> if [old value replace completely]; otherwise, <c>false</c>.</value>
    bool OldValueReplaceCompletely { get; }

    /// <summary>
    /// Gets or sets the old value replace exactly matching field value.
    /// </summary>
    /// <value>The old value replace exactly matching field value.</value>
    string OldValueReplaceExactlyMatchingFieldValue { get; set; }

    /// <summary>Gets a value indicating whether to replace only first match.</summary>
    /// <value>
    /// <c>true</c> if only the first match shall be replaced; otherwise, <c>false</c>.
    /// </value>
    bool ReplaceOnlyFirstMatch { get; set; }

    /// <summary>Gets or sets a value indicating whether the memo box is shown.</summary>
    /// <value>
    /// <c>true</c> if the memo box is shown; otherwise, <c>false</c>.
    /// </value>
    bool ShowMemo { get; set; }

    /// <summary>Gets a value indicating whether [show edit control].</summary>
    /// <value><c>true</c> if [show edit control]; otherwise, <c>false</c>.</value>
    bool ShowTextEdit { get; set; }

    /// <summary>The currently selected replace and complete option.</summary>
    /// <value>The index of the selected option.</value>
    int CurrentReplaceAndCompleteOption { get; set; }

    /// <summary>Gets or sets the current selected field information.</summary>
    /// <value>The current selected field information.</value>
    FieldInfo CurrentSelectedFieldInfo { get; set; }

    /// <summary>Gets or sets the current selected table information.</summary>
    /// <value>The current selected table information.</value>
    TableInfo CurrentSelectedTableInfo { get; set; }

    /// <summary>Gets the field infos.</summary>
    /// <value>The field infos.</value>
    BindingList<FieldInfo> FieldInfosSelection { get; }

    /// <summary>Gets the field infos.</summary>
    /// <value>The field infos.</value>
    BindingList<FieldInfo> FieldInfos { get; }

    /// <summary>Gets a value indicating whether [show wait form].</summary>
    /// <value><c>true</c> if [show wait form]; otherwise, <c>false</c>.</value>
    bool ShowWaitForm { get; }

    /// <summary>Gets a value indicating whether [replace only first match box enabled].</summary>
    /// <value>
    /// <c>true</c> if [replace only first match box enabled]; otherwise, <c>false</c>.
    /// </value>
    bool ReplaceOnlyFirstMatchBoxEnabled { get; }

    /// <summary>Gets a value indicating whether this instance is route field visible.</summary>
    /// <value>
    /// <c>true</c> if this instance is route field visible; otherwise, <c>false</c>.
    /// </value>
    bool IsRoutesControlVisible { get; }

    /// <summary>Gets or sets the text of the edit box.</summary>
    /// <value>The text edit text.</value>
    string TextEditText { get; set; }

    /// <summary>Gets or sets the text of the memo box.</summary>
    /// <value>The text memo.</value>
    string TextMemo { get; set; }

    /// <summary>
    /// When true, addresses that are Pbd-locked are left unchanged.
    /// </summary>
    bool SkipPbdLockedAddresses { get; set; }

    /// <summary>Executes this instance.</summary>
    void Execute();

    /// <summary>Notifies that the binding is done and the presenter is ready.</summary>
    void BindingDone();

    /// <summary>
    /// Suppresses the change of values by removing the edit layout for the
    /// current set of values.
    /// </summary>
    bool SuppressChanges(Func<bool> showMesssageBeforeApplyChanhges);

    /// <summary>
    /// Confirms the change and executes the change at the moment if there are any changes
    /// of field values.
    /// </summary>
    bool ConfirmChanges(Func<bool> showMesssageBeforeApplyChanhges);

    /// <summary>
    /// Confirms changes for all currently queried tables
    /// and execute those changes immediately
    /// </summary>
    /// <param name="showMesssageBeforeApplyChanhges"></param>
    /// <returns></returns>
    bool ConfirmChangesForAll(Func<bool> showMesssageBeforeApplyChanhges);

    /// <summary>
    /// Verifies the changes and sets the related error, warnings
    /// and messages.
    /// </summary>
    /// <returns><c>True</c> if there were no errors.</returns>
    bool Verify();

    /// <summary>Updates the datagrid.</summary>
    void UpdateTableview();
  }
}
