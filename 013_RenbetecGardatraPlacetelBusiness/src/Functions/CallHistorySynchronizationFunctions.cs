/*
 * Copies the Placetel call history into the Kontakt table of the local database, and creates a
 * single Kontakt on demand. The bulk path builds lookups and sanitizes the phone index. It then
 * fetches the Mandant's calls through a fresh PlacetelFunctions and drops failed ones. Each
 * remaining call either updates the Kontakt row that already holds its PlacetelCallId or becomes a
 * new row. The single-call path fetches one call by id, inserts it in a serializable transaction
 * and opens the contact input mask. Both paths call BuildLookups before any number is resolved to
 * an address through the shared GardatraDbRepository.
 */
using Renbetec.GardatraPlacetel.BusinessLogic.Repositories;
using Renbetec.GardatraPlacetel.Common.Model.Parameters;
using Renbetec.GardatraPlacetel.Common.Model.ReturnValues;
using Renbetec.GardatraPlacetel.Model;
using Renbetec.GardatraPlacetel.Model.Interfaces;
using Renbetec.Common.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Renbetec.GardatraPlacetel.BusinessLogic.Functions
{
    /// <summary>
    /// Registerklasse für das Synchronisieren der Anrufe von Placetel mit der Kontakt-Tabelle der eigenen Datenbank.
    /// </summary>
    public class CallHistorySynchronizationFunctions : AbstractPlacetelFunctions
    {
        /// <summary>
        /// Repository for Kontakt rows and address lookups, shared by both paths and by the
        /// number-to-address resolution.
        /// </summary>
        private readonly GardatraDbRepository _gardatraDbRepository;
        public CallHistorySynchronizationFunctions(IApplicationContext applicationContext,
                          IPlacetelServiceRepository placetelServiceRepository,
                          GardatraDbRepository gardatraDbRepository) : base(applicationContext, placetelServiceRepository)
        {
            _gardatraDbRepository = gardatraDbRepository;
        }

        /// <summary>
        /// Returns true when the run completes and also when there are no calls to sync. A failed
        /// fetch is rethrown, not turned into false. Each call is written on its own, without a
        /// shared transaction.
        /// </summary>
        public async Task<bool> SynchronizeCallHistoryWithContactHistoryAsync()
        {
            _gardatraDbRepository.BuildLookups();
            ApplicationContext.Logger.Info("Starte Synchronisieren der Anrufhistorie.");

            _gardatraDbRepository.SanitizeGardatraPhoneIndex();

            // Hole die Anrufe von Placetel.
            ApplicationContext.Logger.Info("Hole Anrufe von Placetel...");
            var placetelCalls = await FetchCallsToSyncFromPlacetel();

            if (placetelCalls.IsEmpty())
            {
                return true;
            }

            int counter = 0;

            foreach (var placetelCall in placetelCalls)
            {
                counter++;
                // Progress is logged at every 500th call, e.g. at 500 and 1000 for a list of 1200
                // calls.
                if (counter % 500 == 0) 
                {
                    ApplicationContext.Logger.Info("202306291738 Counter: " + counter.ToString());
                }

                // Passing null runs the existence check outside any transaction.
                var exists = _gardatraDbRepository.CheckIfContactExists(placetelCall.PlacetelCallId, null);

                // Check if the call already exists in the database table "Kontakt"
                if (exists)
                {
                    // get the existing to update
                    var existingKontakt = _gardatraDbRepository.FilterKontaktForPlacetelCallId(placetelCall.PlacetelCallId);

                    // An existing row takes over start time, duration and user from Placetel. For
                    // an incoming call the user is the accepting target's name; for any other
                    // direction it is the calling target's name.
                    existingKontakt.TimeStampBegin = placetelCall.TimeStamp;
                    existingKontakt.TelefonatDauerSek = placetelCall.Duration;
                    existingKontakt.GardatraUser = placetelCall.Direction == DirectionTypes.Eingehend ? placetelCall.AcceptingVoipTargetName : placetelCall.CallingVoipTargetName;

                    // The changed row is written back only when TryReplacePlaceholders returns
                    // true. Otherwise the new field values stay in memory only and the call is
                    // skipped.
                    var replaced = existingKontakt.TryReplacePlaceholders();

                    if (replaced)
                    {
                        _gardatraDbRepository.UpdateKontakt(existingKontakt);
                    }
                    // Skip the call
                    continue;
                }
                else
                {
                    // Newly created call – a new kontakt will be saved

                    var newKontakt = new Kontakt();

                    // Kontakt existiert noch nicht
                    var callInfo = CreateCallInfoForCallListItem(placetelCall);

                    // The new Kontakt is filled from a CallInfo whose From and To addresses were
                    // already resolved by CreateCallInfoForCallListItem.
                    newKontakt.UpdateFromCallInfo(callInfo);

                    // A Kontakt left without an AddressId after filling is skipped, not inserted.
                    if (!newKontakt.AddressId.HasValue)
                    {
                        continue;
                    }

                    _gardatraDbRepository.InsertKontakt(newKontakt, null);
                }
            }

            return true;
        }
        /// <summary>
        /// Fetches those calls, which shall be compared with the existing kontakts in Gardatra.
        /// Ignores calls with status "failed" as they barely have a resulting kontakt + there could be many of them.
        /// </summary>
        /// <returns>A list of all calls, not simply "failed"</returns>
        private async Task<IEnumerable<CallListItem>> FetchCallsToSyncFromPlacetel()
        {
            try
            {
                // The fetched calls are copied into a list, so Count and Any below walk memory
                // instead of repeating the request.
                var calls = from call in (await new PlacetelFunctions(ApplicationContext, PlacetelServiceRepository).GetCallsForMandantAsync()).ToList()
                            select call;
                ApplicationContext.Logger.Info($"{calls.Count()} Anrufe erhalten.");

                if (!calls.Any())
                {
                    ApplicationContext.Logger.Info("Leere Anrufhistorie beim Synchronisieren der Placetel Anrufe mit der Kontakthistorie.");
                    return Enumerable.Empty<CallListItem>();
                }

                // The comparison is case-insensitive on the CallState text, so "Failed" and
                // "FAILED" are dropped as well. The query is deferred and runs when the caller
                // enumerates it.
                var returnValue =
                    from call in calls
                    where call.CallState.ToString().ToLower() != "failed"
                    select call;

                return returnValue;
            }
            catch (Exception e)
            {
                // Errors are logged here and rethrown to the sync method.
                ApplicationContext.Logger.Error(e, "Die Anrufhistorie konnte nicht von Placetel abgerufen werden.");
                throw;
            }
        }


        public int CountTelefonContacts() => _gardatraDbRepository.CountTelefonContacts();

        /// <summary>
        /// Public entry for the single-call path. It returns false when the call is not found, maps
        /// to no address, already exists or cannot be saved.
        /// </summary>
        public async Task<bool> CreateAndShowContactForPlacetelCallIdAsync(string placetelCallId)
        {
            return await CreateAndSaveContactForCallAsync(placetelCallId);
        }

        private async Task<bool> CreateAndSaveContactForCallAsync(string placetelCallId)
        {
            ApplicationContext.Logger.Info("Erstelle neuen Kontakt für Anruf: placetelCallId = " + placetelCallId + ".");

            #region Hole Call von Placetel HTTP
            ApplicationContext.Logger.Info("Hole Anruf von Placetel...");
            var call = await new PlacetelFunctions(ApplicationContext, PlacetelServiceRepository).GetCallForPlacetelCallIdAsync(placetelCallId);
            // A missing call is logged and answered with false before any database work.
            if (call == null)
            {
                ApplicationContext.Logger.Info($"Anruf mit der PlacetelCallId {placetelCallId} wurde nicht auf dem Server gefunden.");
                return false;
            }
            #endregion
            ApplicationContext.Logger.Info("Anruf erhalten. Lade Gardatra Daten zu Gesprächspartnern...");
            // Lookups are built here as well, because this path does not pass through the bulk
            // sync.
            _gardatraDbRepository.BuildLookups();
            var callInfo = CreateCallInfoForCallListItem(call);
            // Duration is cleared, so the new Kontakt is created without a call length.
            callInfo.Duration = null;
            ApplicationContext.Logger.Info("Daten geladen. Kontakt Erstellen und einfügen...");
            // Any exception from the connection, transaction, insert or mask opening is logged and
            // reported as false instead of being rethrown.
            try // insert parent kontakt create dependent children
            {
                using (var connection = ApplicationContext.AdoAccess.GetConnection())
                {
                    connection.Open();

                    // Serializable isolation keeps the duplicate check and the insert below in one
                    // transaction at the strictest level.
                    using (var tran = connection.BeginTransaction(System.Data.IsolationLevel.Serializable))
                    {
                        // 1. setze Kontakt mit den Adressinformationen auf und füge ihn ein
                        var kontakt = new Kontakt();
                        kontakt.UpdateFromCallInfo(callInfo);
                        if (!kontakt.AddressId.HasValue)
                        {
                            return false;
                        }

                        // A PlacetelCallId that is already stored rolls back and returns false, so
                        // a second request for the same call adds no row.
                        if (_gardatraDbRepository.CheckIfContactExists(kontakt.PlacetelCallId, tran))
                        {
                            ApplicationContext.Logger.Debug($"Der Anruf mit der Placetel-Id {call.PlacetelCallId} ist bereits vorhanden und wird nicht erneut angelegt.");
                            tran.Rollback();
                            return false;
                        }

                        int? contactId = _gardatraDbRepository.InsertKontakt(kontakt, tran);

                        ApplicationContext.Logger.Info("Kontakt erstellt.");
                        tran.Commit();
                        // The mask opens only after the commit, only when the insert returned an
                        // id, and after a 100 ms pause. True is returned even when no id came
                        // back.
                        if (contactId.HasValue)
                        {
                            System.Threading.Thread.Sleep(100);
                            InputMaskHelper.OpenContactInputMask(kontakt.AddressId.Value, contactId.Value,
                            ApplicationContext.GardatraPlacetelSettings.AddressesGridName,
                            ApplicationContext.GardatraPlacetelSettings.ContactGridName,
                            ApplicationContext.GardatraPlacetelSettings.ContactInputMaskName);
                        }

                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                ApplicationContext.Logger.Error(e, "Der Anruf mit der Placetel-Id " + call.PlacetelCallId + " konnte nicht als Kontakt gespeichert werden.");
                return false;
            }
        }
     
        /// <summary>
        /// Resolves the From and To numbers independently. If From matches address 17 and To
        /// matches nothing, the CallInfo gets IdFrom 17 with that address's display text, and null
        /// for both To fields.
        /// </summary>
        private CallInfo CreateCallInfoForCallListItem(CallListItem call)
        {
            var callInfo = new CallInfo(call);
            var (gardatraAdressIdFrom, gardatraAdressInfoTextFrom) = FilterAdressInformationForNumber(callInfo.From);
            var (gardatraAdressIdTo, gardatraAdressInfoTextTo) = FilterAdressInformationForNumber(callInfo.To);

            callInfo.GardatraAdressIdFrom = gardatraAdressIdFrom;
            callInfo.GardatraAdressInfoTextFrom = gardatraAdressInfoTextFrom;
            callInfo.GardatraAdressIdTo = gardatraAdressIdTo;
            callInfo.GardatraAdressInfoTextTo = gardatraAdressInfoTextTo;

            return callInfo;
        }

        /// <summary>
        /// Returns (null, null) for an unmatched number. The display text is looked up only after
        /// an address id was found.
        /// </summary>
        private (int? gardatraAdressId, string gardatraAdressInfoText) FilterAdressInformationForNumber(string telefonNummer)
        {
            var gardatraAdressId = _gardatraDbRepository.GetAddressIdByNumber(telefonNummer);

            if (!gardatraAdressId.HasValue)
            {
                return (null, null);
            }

            var gardatraAdressInfoText = _gardatraDbRepository.GetDisplayTextByAddressId(gardatraAdressId.Value);

            return (gardatraAdressId, gardatraAdressInfoText);
        }
    }
}
