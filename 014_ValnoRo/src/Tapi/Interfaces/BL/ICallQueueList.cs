/*
 * A queue of phone entries. Entries are added by number and address and removed by number, and the
 * queue can be started and stopped. Its Cancel event gives handlers the entry and a
 * CancelEventArgs.
 */
namespace ValnoRo.Tapi.Interfaces.BL
{
    using System.Collections.Generic;
    using System.ComponentModel;

    public delegate void CallQueueCancelDelegate(IPhoneInfo phoneInfo, CancelEventArgs args);

    public interface ICallQueueList : IList<IPhoneInfo>
    {
        event ListChangedEventHandler ListChanged;

        void Remove(string number);

        event CallQueueCancelDelegate Cancel;

        IPhoneInfo[] VisualItems { get; }

        void Add(string number, int addressId);

        void Start();

        void Stop();
    }
}
