/*
 * Wraps one telephony request (dial, pick up, drop, hold toggle, transfer, status change,
 * connected, fetch or end a call) as an object whose Execute resolves the TAPI controller from the
 * container and carries it out. The constructors fill Call, Action, Number and Status. Most
 * branches of Execute first replace Call with the call-list entry for Number when Number is set,
 * then copy the call's own number back into Number so Info reports it. The restricted-number check
 * and the insert-inactive-address permission decide whether a call is added to the call list and
 * logged to the phone, redial or unhandled-call stores.
 */
using System;
using DevExpress.Data;
using DevExpress.Data.Extensions;

using ValnoRo;
using ValnoRo.Tapi.Enums;
using ValnoRo.Tapi.Classes;
using ValnoRo.Tapi.Interfaces.BL;

namespace Gardatra.TAPIBL.Classes.Actions
{
    public class CommandAction : Base
    {
        public CallStatus Status { get; set; }        
        public string Number { get; set; }
        public CallAction Action { get; set; }
        public ICall Call { get; set; }
        public int AdressId { get; set; }             // Präsent caller (used for outgoing calls)
        public Guid? AdressActivityId { get; set; } // Adressen aktivität (used for outgoing calls)

        /// <summary>
        /// Starts with no call object, so branches that look up by Number find the call in the call
        /// list.
        /// </summary>
        public CommandAction(string number, CallAction action)
            : this(null, action, number, CallStatus.None) { }

        /// <summary>
        /// A dial request for an address: Execute passes AdressId and AdressActivityId to the
        /// current device only when no call object is set and Number is not empty.
        /// </summary>
        public CommandAction(string number, int adressId, Guid? adressActivityId = null)
            : this(null, CallAction.Call, number, CallStatus.None)
        {
            AdressId = adressId;
            AdressActivityId = adressActivityId;
        }

        // Used by the (manual) dialing functions so that 
        // they may use the CommandAction pipeline to dial (and log..)
        public CommandAction(string number, ICall call) : this(call, CallAction.Transfer, number, CallStatus.None) { }


        /// <summary>
        /// Leaves Number empty, so Execute acts on the given call without a call-list lookup.
        /// </summary>
        public CommandAction(ICall call, CallAction action)
            : this(call, action, string.Empty, CallStatus.None) { }

        /// <summary>
        /// A status change: Execute assigns Status to the call only when it differs from the call's
        /// current status.
        /// </summary>
        public CommandAction(ICall call, CallStatus status)
            : this(call, CallAction.ChangeStatus, string.Empty, status) { }

        /// <summary>
        /// Every other constructor chains here; AdressId and AdressActivityId keep their defaults
        /// (0 and null) unless the address overload sets them.
        /// </summary>
        public CommandAction(ICall call, CallAction action, string number, CallStatus status)
        {
            Call = call;
            Action = action;
            Number = number;
            Status = status;
        }

        /// <summary>
        /// Die Anrufliste Blockieren wenn die Option Beschränkte 
        /// Rufnummer unterdrücken aus ist und ein Rufnummer an Verbunden
        /// oder Nicht Verbunden Melden bekommt aber nur wenn der Source Name
        /// unbekannt ist
        /// </summary>
        /// <param name="call">ICall</param>
        /// <returns>bool</returns>
        public bool IsRestrictedNumber(ICall call)
        {
            // A null call counts as not restricted, so callers treat it as a normal call.
            if ( call == null)
            {
                return false;
            }
            return IsRestrictedNumber(call.Number);
        }

        /// <summary>
        /// Die Anrufliste Blockieren wenn die Option Beschränkte 
        /// Rufnummer unterdrücken aus ist und ein Rufnummer an Verbunden
        /// oder Nicht Verbunden Melden bekommt aber nur wenn der Source Name
        /// unbekannt ist
        /// </summary>
        /// <param name="number">string</param>
        /// <returns>bool</returns>
        public bool IsRestrictedNumber(string number)
        {
            // When UseRestrictedNumber is on, an empty number or one no longer than
            // RestrictedNumberCount counts as restricted and is reported through SendMessage. For
            // example, with a count of 3, "" and "123" are restricted but "1234" is not.
            var tapiController = ValnoRo.GardatraMain.Container.ResolveType<ValnoRo.Tapi.Interfaces.BL.ITapiController>();
            if (tapiController.SettingsManager.UseRestrictedNumber)
            {
                if (string.IsNullOrEmpty(number) || number.Length <= tapiController.SettingsManager.RestrictedNumberCount)
                {
                    tapiController.SendMessage(string.Format("restrict number detected: {0}", number));
                    return true;
                }
            }
            return false;
        }

        public override string Info()
        {
            // Appends the action, call and number, separated by tabs, after the base class info.
            return string.Format("{0}, Action:{1}\t{2}\t{3}", base.Info(), Action, Call, Number);
        }

        public override bool Execute()
        {
            var tapiController = ValnoRo.GardatraMain.Container.ResolveType<ValnoRo.Tapi.Interfaces.BL.ITapiController>();
            // Computed before the switch, from the call's address when a call is set, otherwise
            // from AdressId, and again for a call looked up by Number; every logging and list
            // insert below is gated on it.
            var insertinactive = tapiController.IsInsertInactiveAddressAllowed(Call != null ? Call.AdressID : this.AdressId);
            switch (Action)
            {

                case CallAction.Pickup:
                    // A non-empty Number takes precedence over the call passed in; if the lookup
                    // finds nothing, Call becomes null and the action fails.
                    if (!string.IsNullOrEmpty(Number)) Call = tapiController.CallList[Number];
                    if (Call == null) return false;
                    this.Number = Call.Number;
                    return Call.PickUp();

                case CallAction.ChangeStatus:
                    if (!string.IsNullOrEmpty(Number)) Call = tapiController.CallList[Number];
                    if (Call == null) return false;
                    // Recomputed because the call found by Number can belong to a different
                    // address than the one used before the switch.
                    insertinactive = tapiController.IsInsertInactiveAddressAllowed(Call.AdressID);
                    
                    this.Number = Call.Number;
                    
                    // Während dem Transfer den Consult Call als Parent holen
                    if (Status == CallStatus.Transfer)
                    {
                        // During a transfer, the parent is the consult call, unless this call is
                        // itself the consult call; then it falls back to the transfer call. The
                        // call is never made its own parent.
                        var consultCall = tapiController.CallList.ConsultCall;

                        if (consultCall != null && Call != tapiController.CallList.ConsultCall)
                        {
                            Call.ParentID = consultCall.ID;
                        }
                        else
                        {
                            consultCall = tapiController.CallList.TransferCall;
                            if (consultCall != null && consultCall != Call)
                            {
                                Call.ParentID = consultCall.ID;
                            }
                        }
                    }

                    // A busy call is queued by number and address only when inactive addresses may
                    // be inserted.
                    if (Status == CallStatus.Busy && insertinactive) tapiController.CallQueueList.Add(Call.Number, Call.AdressID);

                    if (Status != Call.Status) Call.Status = Status;
                    return true;

                case CallAction.Drop:
                    if (!string.IsNullOrEmpty(Number)) Call = tapiController.CallList[Number];
                    if (Call == null) return false;
                    this.Number = Call.Number;
                    Call.Drop();
                    return true;
                
                case CallAction.HoldUnhold:
                    if (!string.IsNullOrEmpty(Number)) Call = tapiController.CallList[Number];
                    if (Call == null) return false;
                    this.Number = Call.Number;
                    // Calls involved in a transfer toggle with SwapHold: the consult call, a child
                    // call with a ParentID, or the call the current transfer call points to. Any
                    // other call is handled by its status: Hold unholds, Connected holds, Transfer
                    // swaps, and any other status returns false.
                    if (Call.IsConsultCall || (Call.ParentID > 0))//ConsultCall used for transfer
                        return Call.SwapHold();
                    else if (tapiController.CallList.TransferCall != null && tapiController.CallList.TransferCall.TransferCall != null
                        && tapiController.CallList.TransferCall.TransferCall.ID == Call.ID)// Parent used for Transfer
                    {
                        return Call.SwapHold();
                    }
                    
                    switch (Call.Status)
                    {
                        case CallStatus.Hold:
                            return Call.UnHold();
                        case CallStatus.Connected:
                            return Call.Hold();
                        case CallStatus.Transfer:
                            return Call.SwapHold();
                    }
                    return false;

                case CallAction.Transfer:
                    // Transfer uses only the given Call and never looks it up; Number here is the
                    // transfer target.
                    if (Call == null) return false;
                    // A consult call, or an active child call, completes the transfer. Otherwise
                    // an offering call is redirected to Number and a connected call is transferred
                    // to Number; both return false when Number is empty. A call already in
                    // Transfer state ends the transfer.
                    if (Call.IsConsultCall || (!Call.IsConsultCall && Call.ParentID > 0 && Call.IsActive)) 
                        return Call.EndTransfer();
                    else switch (Call.Status)
                    {
                        case CallStatus.Offering:
                            return (!string.IsNullOrEmpty(Number) ? Call.Redirect(Number) : false);
                        case CallStatus.Connected:
                            return (!string.IsNullOrEmpty(Number) ? Call.Transfer(Number) : false);
                        case CallStatus.Transfer:
                            return Call.EndTransfer();
                    }
                    return false;

                case CallAction.CallConnected:
                    if (!string.IsNullOrEmpty(Number)) Call = tapiController.CallList[Number];
                    if (Call == null) return false;
                    insertinactive = tapiController.IsInsertInactiveAddressAllowed(Call.AdressID);
                    // The status is set to Connected before the restricted check, so a restricted
                    // call is still marked connected but is not added to the list and does not
                    // become Current.
                    Call.Status = CallStatus.Connected;
                    // Returns true so the action counts as handled even though the list and
                    // Current stay unchanged.
                    if (IsRestrictedNumber(Call)) return true;
                    if (!tapiController.CallList.Exists(Call))
                    {
                        if (IsRestrictedNumber(Call)) return true;
                        if (insertinactive)
                        {
                            tapiController.CallList.Add(Call);
                        }
                    }
                    this.Number = Call.Number;
                    tapiController.CallList.Current = Call;
                    return true;

                case CallAction.GetCall:
                    if (!string.IsNullOrEmpty(Number)) Call = tapiController.CallList[Number];
                    if (Call == null) return false;
                    insertinactive = tapiController.IsInsertInactiveAddressAllowed(Call.AdressID);
                    this.Number = Call.Number;
                    // Only a call not yet in the list is added and logged as incoming. A call
                    // already listed just becomes Current.
                    if (!tapiController.CallList.Exists(Call))
                    {
                        if (IsRestrictedNumber(Call)) return true;
                        if (insertinactive)
                        {
                            
                            tapiController.CallList.Add(Call);
                            //Save the call into PhoneManager as incoming call
                            tapiController.Phones.Add(Call.Number, System.DateTime.Now, PhoneInfoType.Incomming, Call.AdressID);
                            tapiController.Phones.Save();
                        }
                    }
                    tapiController.CallList.Current = Call;
                    return true;

                case CallAction.Call:
                    // Checked in order: no current device fails; a number without a call dials
                    // that number with the address ids; a call in state None is dialed through the
                    // device; a dialing call is handled below; anything else returns false.
                    if (tapiController.DeviceList.Current == null) return false;
                    if ((Call == null) && string.IsNullOrEmpty(Number)) return false;
                    if ((Call == null) && !string.IsNullOrEmpty(Number)) return tapiController.DeviceList.Current.Call(Number, AdressId, AdressActivityId );
                    if ((Call != null) && (Call.Status == CallStatus.None)) return tapiController.DeviceList.Current.Call(Call);
                    if (Call != null && (Call.Status == CallStatus.Dailing))
                    {
                        // A dialing call is added only if neither the object nor its ID is already
                        // listed. Then it is made Current and logged as outgoing. The branch
                        // returns true even when nothing is inserted.
                        if (!tapiController.CallList.Exists(Call) && !tapiController.CallList.Exists(Call.ID))
                        {
                            if (IsRestrictedNumber(Call)) return true;
                            if (insertinactive)
                            {
                                tapiController.CallList.Add(Call);
                                Number = Call.Number;
                                tapiController.CallList.Current = Call;
                                //Save the call into PhoneManager as outgoing call
                                tapiController.Phones.Add(Call.Number, System.DateTime.Now, PhoneInfoType.Outgoing, Call.AdressID);
                                tapiController.Phones.Save();
                            }

                        }
                        return true;
                    }
                    return false;

                case CallAction.EndCall:
                    if (!string.IsNullOrEmpty(Number)) Call = tapiController.CallList[Number];
                    if (Call == null) return false;
                    insertinactive = tapiController.IsInsertInactiveAddressAllowed(Call.AdressID);
                    this.Number = Call.Number;
                    // A call ending while Offering was never answered, and one ending while
                    // Dailing was aborted. These flags choose between the redial log and the
                    // unhandled-call and phone logs.
                    Call.IsCallInAbsentia = (Call.Status == CallStatus.Offering);
                    Call.IsAborted = (Call.Status == CallStatus.Dailing);
                    if (insertinactive && Call.IsAborted)
                    {
                        tapiController.Redialings.Add(Call.Number,  System.DateTime.Now, Call.AdressID);
                        tapiController.Redialings.Save();
                    }
                    if (insertinactive && Call.IsCallInAbsentia)
                    {
                        tapiController.UnhandeldCalls.Add(Call.Number,  System.DateTime.Now);
                        tapiController.UnhandeldCalls.Save();
                        tapiController.Phones.Add(Call.Number, System.DateTime.Now, PhoneInfoType.Unhandledcall, Call.AdressID);
                        tapiController.Phones.Save();
                    }
                    // With ReconnectOnCallEnd set, the current device is switched off and on
                    // again.
                    if (tapiController.SettingsManager.ReconnectOnCallEnd && tapiController.DeviceList.Current != null)
                    {
                        tapiController.DeviceList.Current.IsActive = false;
                        tapiController.DeviceList.Current.IsActive = true;
                    }
                    bool ret = false;

                    // For a redirected call, both removals happen between StartUpdate and
                    // EndUpdate. The same condition guards both calls, so they always pair up.
                    if (!string.IsNullOrEmpty(Call.RedirectingNumber))
                    {
                        tapiController.CallList.StartUpdate();
                    }
                    ret = tapiController.CallList.Remove(Call);

                    // The redirecting call is removed only if removing this call succeeded. It is
                    // the first entry whose number equals RedirectingNumber; an index of -1 means
                    // none is found.
                    if (ret && !string.IsNullOrEmpty(Call.RedirectingNumber))
                    {
                        // remove the redirecting call
                        int indexOfRedirectingCall = tapiController.CallList.FindIndex(call => call.Number.Equals(Call.RedirectingNumber));
                        if (indexOfRedirectingCall >= 0)
                        {
                            tapiController.CallList.RemoveAt(indexOfRedirectingCall);
                        }
                    }

                    if (!string.IsNullOrEmpty(Call.RedirectingNumber))
                    {
                        tapiController.CallList.EndUpdate();
                    }

                    // The result reports only whether this call was removed, not the redirecting
                    // call.
                    return ret;
            }
            return false;
        }
    }
}
