/*
 * Holds one URL entry: its address, caption and GardatraURLType, plus an optional numeric ID and
 * Guid. Every property has a private setter, so the values are fixed once the constructor has run,
 * and the class is marked for .NET serialization.
 */
using ValnoRo.ProtocolParser.Interfaces;
using System;

namespace ValnoRo.ProtocolParser.Classes
{
    [Serializable]
    public class GardatraUrlItem
    {
        public string URL { get; private set; }
        public string Caption { get; private set; }
        public GardatraURLType UrlType { get; private set; }
        public int ID { get; private set; }
        public Guid Guid { get; private set; }
     

        /// <summary>
        /// If the caller leaves out id and guid, ID stays 0 and Guid stays Guid.Empty.
        /// </summary>
        public GardatraUrlItem(string url, string caption, GardatraURLType urlType, int id = 0, Guid guid = new Guid())
        {
            URL = url;
            Caption = caption;
            UrlType = urlType;
            ID = id;
            Guid = guid;
        }
    }
}
