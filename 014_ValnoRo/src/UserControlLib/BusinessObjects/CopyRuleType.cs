using System.ComponentModel;

namespace ValnoRo.UserControlLib.BusinessObjects
{
    /// <summary>
    /// Copy rule type
    /// </summary>
    [DefaultValue(CopyRuleType.FieldContentChanged)]
	public enum CopyRuleType
	{
		/// <summary>
		/// Executes the copy- rule if a field entry has been changed
		/// </summary>
        FieldContentChanged,

		/// <summary>
		/// Executes the copy-rule if the content of the field has been deleted
		/// </summary>
        FieldContentDeleted,

		/// <summary>
		/// Copy rule invoked via a filter controller call- to allow dependent filter actions
		/// </summary>
        Filter
	}
}
