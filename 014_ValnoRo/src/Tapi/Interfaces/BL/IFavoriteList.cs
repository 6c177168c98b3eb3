/*
 * A list of favorite phone entries that is loaded and saved. Entries are added by number and
 * address and removed either by number or by address and number.
 */
namespace ValnoRo.Tapi.Interfaces.BL
{
    using System.Collections.Generic;
    using System.ComponentModel;

    public interface IFavoriteList : IList<IPhoneInfo>
    {
        event ListChangedEventHandler ListChanged;

        void Remove(string number);

        void Remove(int addressId, string number);

        void Load();

        IPhoneInfo Add(string number, int addressId);
        void Save();

        IPhoneInfo[] VisualItems { get; }
    }
}
