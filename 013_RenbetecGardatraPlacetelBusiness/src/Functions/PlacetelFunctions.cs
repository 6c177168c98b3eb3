/*
 * Wraps each request to the Placetel service. Every public method checks that Mandant and AuthKey
 * are set, builds an AuthInfo from the settings, sends it with any extra data to an endpoint taken
 * from PlacetelUrls, and returns the deserialized reply where one is expected. Every method logs
 * failures with its own message and rethrows, so callers receive the original exception. The class
 * keeps no state beyond the base's context and repository, and callers such as
 * CallHistorySynchronizationFunctions create a fresh instance for each request.
 */
using Renbetec.GardatraPlacetel.Common.BusinessLogic;
using Renbetec.GardatraPlacetel.Common.Model.Parameters;
using Renbetec.GardatraPlacetel.Common.Model.ReturnValues;
using Renbetec.GardatraPlacetel.Model.Interfaces;
using Renbetec.Common.Util;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace Renbetec.GardatraPlacetel.BusinessLogic.Functions
{
    /// <summary>
    /// Registerklasse für die GardatraPlacetel-Funktionen:
    ///  1. Anruf tätigen
    ///  2. Alle Anrufe vom Server holen
    ///  3. Überprüfen, ob AuthKey und Mandant gültig und bekannt sind.
    /// </summary>
    public class PlacetelFunctions : AbstractPlacetelFunctions
    {
        public PlacetelFunctions(IApplicationContext applicationContext, IPlacetelServiceRepository placetelServiceRepository)
             : base(applicationContext, placetelServiceRepository)
        {
        }

        /// <summary>
        /// Erzeugt einen ausgehenden Anruf an der betreffenden Gardatra-Vorwahl mit einer bestimmten Zielrufnummer.
        /// </summary>
        public async Task DialAsync(string number)
        {
            try
            {
                // The settings check must come before GetAuthInfo, which reads the settings
                // without a null test.
                CheckSettingsMandandAndAuthkeyVorhanden();

                // The number is sent exactly as given; it is not validated here.
                var parameters = new OutgoingCallParameters()
                {
                    CallNumber = number,
                    AuthInfo = GetAuthInfo()
                };

                // No reply is read: success means the POST did not throw.
                await PlacetelServiceRepository.RequestServicePostAsync(PlacetelUrls.RenbetecPlacetelDialUrl, parameters);           
            }
            catch (Exception ex)
            {
                ApplicationContext.Logger.Error(ex, "202008061452 Fehler beim Senden des ausgehenden Anrufes.");
                throw;
            }
        }
        /// <summary>
        /// Methode, um die letzten Anrufe des Service aufzurufen.
        /// benötigt die Informationen des Mandanten (AuthInfo) als Anfrage-Parameter.
        /// </summary>
        public async Task<IEnumerable<CallListItem>> GetCallsForUserAsync()
        {
            try
            {
                CheckSettingsMandandAndAuthkeyVorhanden();

                // check Mandant & authkey
                var authInfo = GetAuthInfo();
                // The same request as GetCallsForMandantAsync, except that it goes to the call
                // history endpoint for the voip target.
                return await PlacetelServiceRepository.RequestServicePostAsync<IEnumerable<CallListItem>>(PlacetelUrls.RenbetecPlacetelGetCallHistoryForVoipTargetUrl, authInfo);
            }
            catch (Exception ex)
            {
                ApplicationContext.Logger.Error(ex, "202008061455 Fehler beim Abfragen der Anrufliste.");
                throw;
            }
        }
        /// <summary>
        /// Methode, um die letzten Anrufe des Service aufzurufen.
        /// benötigt die Informationen des Mandanten (AuthInfo) als Anfrage-Parameter.
        /// </summary>
        public async Task<IEnumerable<CallListItem>> GetCallsForMandantAsync()
        {
            try
            {
                CheckSettingsMandandAndAuthkeyVorhanden();

                // check Mandant & authkey
                var authInfo = GetAuthInfo();
                // The reply is deserialized into CallListItem entries, which
                // CallHistorySynchronizationFunctions filters and syncs.
                return await PlacetelServiceRepository.RequestServicePostAsync<IEnumerable<CallListItem>>(PlacetelUrls.RenbetecPlacetelGetCallHistoryForMandantUrl, authInfo);
            }
            catch (Exception ex)
            {
                ApplicationContext.Logger.Error(ex, "202201271349 Fehler beim Abfragen der Anrufhistorie des Mandanten.");
                throw;
            }
        }

        /// <summary>
        /// Bestimmten Anruf anhand der PlacetelCallId von Placetel abrufen.
        /// </summary>
        public async Task<CallListItem> GetCallForPlacetelCallIdAsync(string placetelCallId)
        {
            try
            {
                CheckSettingsMandandAndAuthkeyVorhanden();

                // check Mandant & authkey
                var authInfo = GetAuthInfo();
                // The endpoint URL is built from the call id. The single-call path in
                // CallHistorySynchronizationFunctions treats a null result as call not found.
                return await PlacetelServiceRepository.RequestServicePostAsync<CallListItem>(PlacetelUrls.RenbetecPlacetelGetCallForPlacetelCallId(placetelCallId), authInfo);
            }
            catch (Exception ex)
            {
                ApplicationContext.Logger.Error(ex, "202203101643: Fehler bei der Abfrage des Anrufs mit der PlacetelCallId " + placetelCallId + ".");
                throw;
            }
        }

        public async Task<bool> CheckAuthKeyAndMandantAsync()
        {
            try
            {
                // check Mandant & authkey
                CheckSettingsMandandAndAuthkeyVorhanden();
                var authInfo = GetAuthInfo();

                // Any reply that does not throw counts as valid credentials, so the method returns
                // true or throws, never false.
                await PlacetelServiceRepository.RequestServicePostAsync(PlacetelUrls.RenbetecPlacetelCheckUrl, authInfo);

                return true;
            }
            catch (Exception ex)
            {
                ApplicationContext.Logger.Error(ex, "202008061447 Fehler beim Überprüfen von Mandant und AuthKey.");
                throw;
            }
        }
        public async Task<IEnumerable<VoipTargetItem>> GetVoipTargetsAsync()
        {
            try
            {
                CheckSettingsMandandAndAuthkeyVorhanden();
                var authInfo = GetAuthInfo();

                return await PlacetelServiceRepository.RequestServicePostAsync<IEnumerable<VoipTargetItem>>(PlacetelUrls.RenbetecPlacetelGetSipUsersUrl, authInfo);
            }
            catch (Exception ex)
            {
                ApplicationContext.Logger.Error(ex, "202008061448 Fehler beim Abfragen der VoipTargets.");
                throw;
            }
        }

        public async Task<ListenNumbersConfigurationParameter> GetListenNumbersConfigurationDataForVoipTargetAsync(VoipTargetItem voipTargetItem)
        {
            try
            {
                CheckSettingsMandandAndAuthkeyVorhanden();

                // A null item or an id of 0 or less throws here. The catch below logs that message
                // too before rethrowing it.
                if (voipTargetItem == null || voipTargetItem?.VoipTargetId <= 0)
                {
                    throw new Exception("Das betreffende VoipTarget ist nicht angegeben.");
                }

                // The request carries the auth data plus only the target's id, not the whole item.
                var parameters = new ListenNumbersRequestParameter()
                {
                    AuthInfo = GetAuthInfo(),
                    VoipTargetId = voipTargetItem.VoipTargetId
                };

                return await PlacetelServiceRepository.RequestServicePostAsync<ListenNumbersConfigurationParameter>(PlacetelUrls.RenbetecPlacetelListenNumbersUrl, parameters);
            }
            catch (Exception ex)
            {
                ApplicationContext.Logger.Error(ex, "202007171331 Unbekannter Fehler beim Abfragen der ListenNumbers Daten.");
                throw;
            }
        }

        public async Task<bool> PutListenNumbersConfigurationDataForVoipTargetAsync(ListenNumbersPutParameter putParameter)
        {
            try
            {
                CheckSettingsMandandAndAuthkeyVorhanden();

                // The same guard is applied to the parameter's VoipTarget. A null putParameter
                // also fails it through the null-conditional and is rejected.
                if (putParameter?.VoipTarget == null || putParameter?.VoipTarget?.VoipTargetId <= 0)
                {
                    throw new Exception("Das betreffende VoipTarget ist nicht angegeben.");
                }

                // AuthInfo is written onto the caller's object before the PUT, overwriting any
                // value set there.
                putParameter.AuthInfo = GetAuthInfo();

                // Sends a PUT to the same endpoint the read method posts to, and returns the
                // boolean reply as is.
                return await PlacetelServiceRepository.RequestServicePutAsync<bool>(PlacetelUrls.RenbetecPlacetelListenNumbersUrl, putParameter);                
            }
            catch (Exception ex)
            {
                ApplicationContext.Logger.Error(ex, "202007171330 Unbekannter Fehler beim Updaten der ListenNumbers und VoipTarget.");
                throw;
            }
        }
    }
}
