/*
 * A list of extensions whose Load takes useUserList to pick the user list, and whose Add has
 * overloads with and without a note.
 */
namespace ValnoRo.Tapi.Interfaces.BL
{
	using System.Collections.Generic;
	using System.ComponentModel;

	/// <summary>
	/// Liste der Nebenstellen.
	/// </summary>
	public interface ISubstationList : IList<ISubstation>
    {
        ISubstation[] ToArray();

        event ListChangedEventHandler ListChanged;

        ISubstation Add(string name, string number, string note);

        ISubstation Add(string name, string number);

        void Load(bool useUserList);

        void Save();
    } 
}
