/*
 * A phone number list that is loaded and saved and raises ListChanged. Entries are added with a
 * number, a time, a PhoneInfoType and an address ID, and removed by number.
 */
namespace ValnoRo.Tapi.Interfaces.BL
{
	using ValnoRo.Tapi.Enums;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;

	/// <summary>
	/// Eine Telefonnummernliste.
	/// </summary>
	public interface IPhoneList : IList<IPhoneInfo>
    {
        event ListChangedEventHandler ListChanged;

        void Remove(string number);

        void Load();

        IPhoneInfo Add(string number, DateTime dateTime, PhoneInfoType type, int addressId);

        void Save();

        IPhoneInfo[] VisualItems { get; }
    }
}
