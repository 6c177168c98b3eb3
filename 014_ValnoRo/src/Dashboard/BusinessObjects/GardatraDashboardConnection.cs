/*
 * Defines serializable containers for dashboard connection settings: a single connection with a
 * name, a provider key and a string-to-string parameter dictionary, a wrapper that holds
 * connections as raw XElement nodes, and a list of typed connection objects. Each class derives
 * from Serializer of itself and creates its collections in its constructor, so a fresh instance
 * always has empty, non-null collections. The typed connection starts with IsGardatraConnection
 * false unless the bool constructor sets it.
 */
using System.Collections.Generic;
using ValnoRo.Database.Classes;
using ValnoRo.Types;
using ValnoRo.UnitOfWorkManagement;
using System.Xml.Linq;
using ValnoRo.TableTemplates;
using ValnoRo.Utilities;
using System;

namespace ValnoRo.Dashboard.BusinessObjects
{
    [Serializable]
    public class GardatraDashboardConnection: Serializer<GardatraDashboardConnection>
    {
        #region constructors
        public GardatraDashboardConnection()
        {
            Parameters = new SerializableDictionary<string, string>();
            IsGardatraConnection = false;
        }
        /// <summary>
        /// Chains to the parameterless constructor first, so Parameters is created before the flag
        /// is overwritten with the argument.
        /// </summary>
        public GardatraDashboardConnection(bool isGardatraConnection):this()
        {
            IsGardatraConnection = isGardatraConnection;
        }
        #endregion constructors

        #region public properties
        public bool IsGardatraConnection { get; set; }

        public string ConnectionName { get; set; }

        public string ProviderKeyName { get; set; }

        public override string ToString()
        {
            return ConnectionName;
        }

        public SerializableDictionary<string, string> Parameters { get; set; }
        #endregion public properties
    }

    [Serializable]
    public class SerializedDashboardConnections:Serializer<SerializedDashboardConnections>
    {
        #region constructors
        public SerializedDashboardConnections()
        {
            Connections = new List<XElement>();
        }
        #endregion constructors


        #region public properties
        public List<XElement> Connections { get; set; }
        #endregion public properties
    }

    public class SerializedGardatraDashboardConnectionList : Serializer<SerializedGardatraDashboardConnectionList>
    {
        #region constructors
        public SerializedGardatraDashboardConnectionList()
        {
            Connections = new List<GardatraDashboardConnection>();
        }
        #endregion constructors


        #region public properties
        public List<GardatraDashboardConnection> Connections { get; set; }
        #endregion public properties
    }
}
