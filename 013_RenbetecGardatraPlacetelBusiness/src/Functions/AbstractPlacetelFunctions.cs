/*
 * Base for the Placetel function classes. It holds the application context and service repository
 * passed in by subclasses, checks that the loaded settings carry both a Mandant and an AuthKey,
 * and packs those values with the current user into an AuthInfo for requests. Subclasses run the
 * check before GetAuthInfo, because GetAuthInfo reads the settings without testing them for null.
 */
using Renbetec.GardatraPlacetel.Common.Model.Parameters;
using Renbetec.GardatraPlacetel.Model.Interfaces;
using System;

namespace Renbetec.GardatraPlacetel.BusinessLogic.Functions
{
    public abstract class AbstractPlacetelFunctions
    {
        protected IApplicationContext ApplicationContext { get; }
        protected IPlacetelServiceRepository PlacetelServiceRepository { get; }
        protected AbstractPlacetelFunctions(IApplicationContext applicationContext, IPlacetelServiceRepository placetelServiceRepository)
        {
            ApplicationContext = applicationContext;
            PlacetelServiceRepository = placetelServiceRepository;
        }
        /// <summary>
        /// Throws when the settings are null. Otherwise it collects every blank or whitespace value
        /// and throws once, so with both values blank the message names Mandant and AuthKey
        /// together. It never returns false: true means both values are present.
        /// </summary>
        protected bool CheckSettingsMandandAndAuthkeyVorhanden()
        {
            if (ApplicationContext.GardatraPlacetelSettings == null)
            {
                throw new Exception("202008041017 GardatraPlacetelSettings sind nicht geladen / vorhanden (null).");
            }
            string message = string.Empty;
            if (string.IsNullOrWhiteSpace(ApplicationContext.GardatraPlacetelSettings.Mandant))
            {
                message = "Mandant ist nicht angegeben." + Environment.NewLine;
            }
            if (string.IsNullOrWhiteSpace(ApplicationContext.GardatraPlacetelSettings.AuthKey))
            {
                message += "AuthKey ist nicht angegeben.";
            }
            if (!string.IsNullOrWhiteSpace(message))
            {
                throw new Exception("202008041021 GardatraPlacetelSettings fehlende Angaben: " + message);
            }
            return true;
        }
        protected AuthInfo GetAuthInfo()
        {
            return new AuthInfo
            {
                Mandant = ApplicationContext.GardatraPlacetelSettings.Mandant,
                AuthKey = ApplicationContext.GardatraPlacetelSettings.AuthKey,
                Username = ApplicationContext.GardatraUser
            };
        }
    }
}
