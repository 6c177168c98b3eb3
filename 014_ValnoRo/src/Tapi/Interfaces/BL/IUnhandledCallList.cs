/*
 * Unhandled call entries are loaded and saved, added with only a number and a time, removed by
 * number, and exposed as VisualItems.
 */
namespace ValnoRo.Tapi.Interfaces.BL
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;

	/// <summary>
	/// Eine Liste nicht angenommener Anrufe.
	/// </summary>
	public interface IUnhandledCallList : IList<IPhoneInfo>
	{
		event ListChangedEventHandler ListChanged;

		void Remove(string number);

		void Load();

		IPhoneInfo Add(string number, DateTime dateTime);

		void Save();

		IPhoneInfo[] VisualItems { get; }
	}
}
