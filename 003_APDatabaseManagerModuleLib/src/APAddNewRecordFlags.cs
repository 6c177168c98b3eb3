namespace APDatabaseManagerModuleLib
{
	/// <summary>
	/// Defines values that specify the list of flags usable by the Recordset.AddNew method.
	/// </summary>
	public enum APAddNewRecordFlags
	{
		/// <summary>
		/// This is the record in the main record table of a profile or a phonebook.
		/// </summary>
		cRecordsetAddNew_MainRecord = 1,
		/// <summary>
		/// This is a sub-record, linked to a master record (the owner).
		/// It can be an item or a group, linked with an item, a group
		/// or an other kind of sub-table.
		/// </summary>
		cRecordsetAddNew_SubRecord = 2,
		/// <summary>
		/// When you provide a valid owner, AddNew will normally ask if this new sub-record owner is a group or an item.
		/// Providing this flag will deactivate the question, and table logic will decide if the given valid owner is a group or an item.
		/// </summary>
		cRecordsetAddNew_DontAskOwnerType = 4,
		/// <summary>
		/// When you call AddNew, all linked records with the setting "required" are automatically added.
		/// Providing this flag will bypass the required tables logic.
		/// </summary>
		cRecordsetAddNew_DontCheckRequriedInput = 8,
		/// <summary>
		/// Do not automatically insert the template(s) present in your
		/// database properties tree - providing this flag will bypass
		/// the templates logic.
		/// </summary>
		cRecordsetAddNew_SuppressTemplate = 256
	}
}
