/*
 * Redialing entries are loaded and saved, added with number, time and address ID, and removed by
 * number, and VisualItems gives an array view.
 */
namespace ValnoRo.Tapi.Interfaces.BL
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;

	/// <summary>
	/// Eine Wahlwiederholungsliste.
	/// </summary>
	public interface IRedialingList : IList<IPhoneInfo>
	{
		event ListChangedEventHandler ListChanged;

		void Remove(string number);

		void Load();

		IPhoneInfo Add(string number, DateTime dateTime, int addressId);

		void Save();

		IPhoneInfo[] VisualItems { get; }
	}
}
