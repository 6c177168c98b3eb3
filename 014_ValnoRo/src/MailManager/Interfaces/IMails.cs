using System;
using System.Collections.Generic;

namespace ValnoRo.MailManager.Interfaces
{
	/// <summary>
	/// An indexed mail collection that can be sorted in place.
	/// </summary>
	public interface IMails: IEnumerable<IMail>
	{
		/// <summary>
		/// Liefert die Anzahl an Mails in der aktuellen Mailcollection.
		/// </summary>
		int Count
		{
			// The value can change after Refresh.
			get;
		}

		/// <summary>
		/// Liefert die Mail mit dem angegebenen Index.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		IMail this[int index]
		{
			// Indexes are only valid until the next Sort or Refresh.
			get;
		}

		/// <summary>
		/// Sortiert alle Mails anhand der übergebenen Vergleichsmethode.
		/// </summary>
		/// <param name="comparison"></param>
		void Sort(Comparison<IMail> comparison);

		/// <summary>
		/// Lößt ein erneures Laden des Ordners aus. 
		/// </summary>
		void Refresh();
	}
}
