/*
 * Models one telephone call: its number, its address link, its status and timing, and the
 * operations that act on it, such as hold, transfer, redirect, drop and conference. StatusChanged
 * hands subscribers the previous status together with the call, so the new status is read from
 * Status. Calls are disposable.
 */
namespace ValnoRo.Tapi.Interfaces.BL
{
    using ValnoRo.Tapi.Enums;
    using System;

    public delegate void StatusChangedEventHandler(CallStatus oldState, ICall call);

    public interface ICall : IDisposable
    {
        int AdressID { get; set; }

        event StatusChangedEventHandler StatusChanged;

        bool IsAvailable { get; }

        /// <summary>
        /// A call can reference another ICall as its transfer partner, and that reference can be
        /// set.
        /// </summary>
        ICall TransferCall { get; set; }

        string RedirectingNumber { get; set; }

        bool CanPickUp { get; }

        TimeSpan HoldTime { get; }

        TimeSpan CallTime { get; }

        CallStatus Status { get; set; }

        int ID { get; }

        string Number { get; set; }

        bool IsAborted { get; set; }

        bool IsActive { get; set; }

        bool IsCallInAbsentia { get; set; }

        bool CanHold { get; }

        bool CanTransfer { get; }

        bool CanDrop { get; }

        bool IsConsultCall { get; }

        int ParentID { get; set; }

        bool HasContact { get; set; }

        string Name { get; set; }

        Guid? AdressActivityID { get; set; }

        bool PickUp();

        bool SwapHold();

        bool UnHold();

        bool Hold();

        void Drop();

        bool Transfer(string preparedNumber);

        bool EndTransfer();

        bool AddToConference(ICall call);

        bool Redirect(string preparedNumber);
    }
}
