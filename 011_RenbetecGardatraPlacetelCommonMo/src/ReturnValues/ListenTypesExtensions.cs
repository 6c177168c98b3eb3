/*
 * Defines the three listen types and converts them to and from text, either as German display
 * descriptions kept in constants or as the enum member names. Both parse methods return null for
 * null or unknown text instead of throwing, while GetDescription throws for any value outside the
 * three members. IsListenType checks text against the description list, so it accepts descriptions
 * but not member names.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Renbetec.GardatraPlacetel.Common.Model.ReturnValues
{
    public enum ListenTypes
    {
        /// <summary>
        /// Values start at 1, so a default ListenTypes of 0 matches no member, and GetDescription
        /// throws for it.
        /// </summary>
        Listen = 1,
        Notification = 2,
        CreateContact = 3
    }

    public static class ListenTypesExtensions
    {
        private const string _benachrichtigenDescription = "Benachrichtigen";
        private const string _auflistenDescription = "Auflisten";
        private const string _kontaktErstellenDescription = "Kontakt erstellen";

        public static string GetDescription(this ListenTypes listenType)
        {
            switch (listenType)
            {
                case ListenTypes.Notification:
                    return _benachrichtigenDescription;
                case ListenTypes.Listen:
                    return _auflistenDescription;
                case ListenTypes.CreateContact:
                    return _kontaktErstellenDescription;
                default:
                    throw new ArgumentOutOfRangeException("listenType", listenType, null);
            }
        }

        /// <summary>
        /// Returns a new list on each call, in the order Notification, Listen, CreateContact, which
        /// differs from the enum order.
        /// </summary>
        public static IEnumerable<string> GetAllDescriptions()
        {
            return new List<string>() { _benachrichtigenDescription, _auflistenDescription, _kontaktErstellenDescription };
        }

        /// <summary>
        /// Matches the exact, case-sensitive member name: "Listen" gives Listen, but "listen" gives
        /// null. Unlike ParseFromDescription, this is not an extension method.
        /// </summary>
        public static ListenTypes? ParseFromName(string name)
        {
            if (name == null)
                return null;
            switch (name)
            {
                case "Listen":
                    return ListenTypes.Listen;
                case "Notification":
                    return ListenTypes.Notification;
                case "CreateContact":
                    return ListenTypes.CreateContact;
                default:
                    return null;
            }
        }


        public static ListenTypes? ParseFromDescription(this string description)
        {
            if (description == null)
                return null;
            switch (description)
            {
                case _auflistenDescription:
                    return ListenTypes.Listen;
                case _benachrichtigenDescription:
                    return ListenTypes.Notification;
                case _kontaktErstellenDescription:
                    return ListenTypes.CreateContact;
                default:
                    return null;
            }
        }

        public static bool IsListenType(this string listenTypeDescription)
        {
            return GetAllDescriptions().Contains(listenTypeDescription);
        }
    }
}
