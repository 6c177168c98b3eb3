/*
 * A list of calls that adds lookup by number and by ID or parent ID. It also exposes a current
 * call and a consult call, raises change events, and has a paired StartUpdate and EndUpdate.
 */
using System;

namespace ValnoRo.Tapi.Interfaces.BL
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using ValnoRo.Tapi.Enums;

    public interface ICallList : IList<ICall>
    {
        ICall TransferCall { get; }

        ICall this[string number] { get; set; }

        /// <summary>
        /// The int is read as an ID or as a parent ID, as FindCallBy selects.
        /// </summary>
        ICall this[int index, FindCallBy find] { get; set; }

        ICall Current { get; set; }

        ICall ConsultCall { get; }

        bool StopEvents { get; set; }

        event EventHandler CurrentItemChanged;

        event ListChangedEventHandler ListChanged;

        void StartUpdate();

        /// <summary>
        /// Index of the first call that matches, or -1.
        /// </summary>
        int FindIndex(Predicate<ICall> match);

        void EndUpdate();

        void SafeSelfClean();

        bool Exists(ICall call);

        /// <summary>
        /// Exists has overloads for a call object and for an int ID.
        /// </summary>
        bool Exists(int _nID);

        ICall[] ToArray();
    }
}
