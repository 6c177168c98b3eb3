using System;
namespace ValnoRo.MailManager.Interfaces
{
	/// <summary>
	/// A node in a mail folder tree: Folders holds the children and Parent links upward.
	/// </summary>
	public interface IMailFolder
	{
		/// <summary>
		/// Liefert alle enthaltenen Folder.
		/// </summary>
		IMailFolders Folders
		{
			// An empty collection means the folder has no subfolders.
			get;
		}

		/// <summary>
		/// Liefert den Namen des Ordners.
		/// </summary>
		string Name
		{
			// Name and DisplayName are separate; GetMailFolderByDisplayName matches DisplayName.
			get;
		}

		/// <summary>
		/// Liefert den Type des Ordners.
		/// </summary>
		MailFolderType Type
		{
			// MailFolderType is a flags enum, but a single folder normally reports one value.
			get;
		}

		/// <summary>
		/// Liefert die Id des Ordners.
		/// </summary>
		string ID
		{
			// The key used by IMailFolders.GetFolderById.
			get;
		}

		/// <summary>
		/// Liefert den DisplayName des Ordners.
		/// </summary>
		string DisplayName
		{
			// May differ from Name.
			get;
		}

		/// <summary>
		/// Liefert alle Mails im aktuellem Ordner.
		/// </summary>
		IMails Mails
		{
			// All mails in the folder; use GetMailsByFilter to restrict by period.
			get;
		}

		/// <summary>
		/// Liefert den Parentordner.
		/// </summary>
		IMailFolder Parent
		{
			// The root folder may have no parent.
			get;
		}

		/// <summary>
		/// Liefert den Default ItemType des Ordners.
		/// </summary>
		FolderItemType DefaultItemType
		{
			// NotSpecified (99999) is used when no type applies.
			get;
		}

		/// <summary>
		/// True wenn es sich um einen öffentlichen Ordner handelt.
		/// </summary>
		bool PublicFolder
		{
			// Marks shared public folders as opposed to the user's own.
			get;
		}

		/// <summary>
		/// Liefert alle Mails im angegebenen Zeitraum.
		/// </summary>
		/// <param name="from"></param>
		/// <param name="to"></param>
		/// <returns></returns>
		IMails GetMailsByFilter(DateTime from, DateTime to);
	}
}
