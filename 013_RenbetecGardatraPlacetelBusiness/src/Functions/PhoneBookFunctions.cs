/*
 * Resets the Mandant's phone book at Placetel and uploads addresses from the local database as a
 * new one, both as POST requests through the service repository. Each operation first checks that
 * Mandant and AuthKey are set, and each logs and rethrows any failure.
 */
using Renbetec.GardatraPlacetel.BusinessLogic.Repositories;
using Renbetec.GardatraPlacetel.Common.BusinessLogic;
using Renbetec.GardatraPlacetel.Common.Model.Parameters;
using Renbetec.GardatraPlacetel.Model.Interfaces;
using Renbetec.Common.Util;
using System;
using System.Threading.Tasks;

namespace Renbetec.GardatraPlacetel.BusinessLogic.Functions
{
    /// <summary>
    /// Registerklasse für die GardatraPlacetel-Funktionen rund ums Telefonbuch.
    ///  1. Telefonbuch bei Placetel zurücksetzen
    ///  2. Telefonbuch bei Placetel neu hochladen aus der Gardatra-Adresstabelle für den Mandanten.
    /// </summary>
    public class PhoneBookFunctions : AbstractPlacetelFunctions
    {
        private readonly GardatraDbRepository _gardatraPhoneBookDbRepository;
        public PhoneBookFunctions(IApplicationContext applicationContext, IPlacetelServiceRepository placetelServiceRepository,
                                  GardatraDbRepository gardatraPhoneBookDbRepository) : base(applicationContext, placetelServiceRepository)
        {
            _gardatraPhoneBookDbRepository = gardatraPhoneBookDbRepository;
        }
        /// <summary>
        /// Public entry that only awaits the private reset.
        /// </summary>
        public async Task ResetPhoneBookAsync()
        {
            await ResetPlacetelPhoneBookAsync();
        }

        private async Task ResetPlacetelPhoneBookAsync()
        {
            try
            {
                // The check throws on missing settings, and the catch logs and rethrows that
                // exception, so no request is sent.
                CheckSettingsMandandAndAuthkeyVorhanden();
                await PlacetelServiceRepository.RequestServicePostAsync(PlacetelUrls.RenbetecPlacetelResetPhoneBookUrl, GetAuthInfo());
            }
            catch (Exception ex)
            {
                ApplicationContext.Logger.Error(ex, "202008141130 Fehler beim Zurücksetzen des Telefonbuchs bei Placetel.");
                throw;
            }
        }

        public async Task<bool> UploadPhoneBookAsync()
        {
            try
            {
                CheckSettingsMandandAndAuthkeyVorhanden();

                // An empty address list returns false and sends no upload request. True means the
                // POST completed without an exception.
                var allContacts = _gardatraPhoneBookDbRepository.GetAddressesForPlacetel();

                if (!allContacts.Any())
                {
                    return false;
                }

                // Auth data and the full address list go out in one request body.
                var parameters = new UploadPhoneBookParameters()
                {
                    AuthInfo = GetAuthInfo(),
                    Contacts = allContacts
                };

                await PlacetelServiceRepository.RequestServicePostAsync(PlacetelUrls.RenbetecPlacetelUploadPhoneBookUrl, parameters);

                return true;
            }
            catch (Exception ex)
            {
                ApplicationContext.Logger.Error(ex, "202010042225 Fehler beim Hochladen des Telefonbuchs bei Placetel.");
                throw;
            }
        }
    }
}
