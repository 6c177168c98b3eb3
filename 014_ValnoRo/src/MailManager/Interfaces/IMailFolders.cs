using System;
using System.Collections.Generic;

namespace ValnoRo.MailManager.Interfaces
{
	/// <summary>
	/// A folder collection that can be enumerated and also indexed with this[int].
	/// </summary>
	public interface IMailFolders: IEnumerable<IMailFolder> 
	{
		/// <summary>
		/// Liefert die Anzahl an Folder in der aktuellen Folderscollection.
		/// </summary>
		int Count
		{
			// The number of direct children only.
			get;
		}

		/// <summary>
		/// Liefert den Folder der mit dem Index angefordert wurde.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		IMailFolder this[int index]
		{
			// The index is 0 to Count - 1.
			get;
		}

		/// <summary>
		/// Liefert den ersten Mailfolder mit dem übergebenen Type.
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		IMailFolder GetMailFolderByType(MailFolderType type);

		/// <summary>
		/// Liefert den ersten Mailfolder mit dem übergebenen DisplayName.
		/// </summary>
		/// <param name="displayName"></param>
		/// <returns></returns>
		IMailFolder GetMailFolderByDisplayName(string displayName);

		/// <summary>
		/// Liefert den ersten Mailfolder mit der übergebenen EntryID.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		IMailFolder GetFolderById(string id);
	}
}
