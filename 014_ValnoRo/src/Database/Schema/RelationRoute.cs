using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using ValnoRo.Database.Interfaces;
using ValnoRo.Settings.Interfaces;
using ValnoRo.Utilities;
using DevExpress.Xpo;

namespace ValnoRo.Database.Schema
{
    /// <summary>
    /// manages a route (path) in a table
    /// </summary>
    [Serializable]
    public class RelationRoute : Serializer<RelationRoute>, IList<RelationRoute.RelationPoint>, ICloneable, IEquatable<RelationRoute>
    {
        /// <summary>
        /// active route? deactivated routes will not be used any more
        /// </summary>
        private bool _isActive = true;

        /// <summary>
        /// the points of the route
        /// </summary>
        private readonly List<RelationPoint> _route = new List<RelationPoint>();

        /// <summary>
        /// description text of the route
        /// </summary>
        private string _description;

        /// <summary>
        /// show a route label?
        /// </summary>
        private bool _showOnlyText;

        /// <summary>
        /// stored options read? they are read once, before the first read or change of an option
        /// </summary>
        private bool _optionsRead;

        /// <summary>
        /// gets/sets the active state of the route
        /// </summary>
        public bool Active
        {
            // The description, active flag and text flag are read from the database settings once,
            // before the first read or change, so a value set here is the one read back.
            get
            {
                ReadRouteOptions();
                return _isActive;
            }
            set { ReadRouteOptions(); _isActive = value; }
        }

        /// <summary>
        /// get count of points on the route
        /// </summary>
        public int Count =>
            _route.Count;

        /// <summary>
        /// gets/sets the description of the route
        /// </summary>
        public string DescriptionText
        {
            // Like Active, this reads the stored settings once first, so a description set here
            // is kept.
            get
            {
                ReadRouteOptions();
                return _description;
            }
            set { ReadRouteOptions(); _description = value; }
        }

        /// <summary>
        /// returns a value that indicates whether it is a read-only list
        /// </summary>
        public bool IsReadOnly 
            => true;

        /// <summary>
        /// access via indexer: read and write
        /// </summary>
        /// <param name="index">index value</param>
        /// <returns>point at the given index position</returns>
        public RelationPoint this[int index]
        {
            get { return _route[index]; }
            set { _route[index] = value; }
        }

        /// <summary>
        /// show a route label?
        /// </summary>
        public bool ShowOnlyText
        {
            // Reads the stored settings once first (this route or its reverse), so a value set
            // here is kept.
            get
            {
                ReadRouteOptions();
                return _showOnlyText;
            }
            set { ReadRouteOptions(); _showOnlyText = value; }
        }

        /// <summary>
        /// returns a copy of me
        /// </summary>
        /// <returns>copy of this object</returns>
        public object Clone()
        {
            // The copy holds the same point instances, not copies of them, and keeps the default
            // description and flags until it reads its own stored options.
            var clone = new RelationRoute();
            _route.ForEach(r => clone.Add(r));
            return clone;
        }

        /// <summary>
        /// Two routes are equal when they hold equal points in the same order; the description and
        /// flags play no part.
        /// </summary>
        public bool Equals(RelationRoute other) =>
            other != null && _route.SequenceEqual(other);

        /// <summary>
        /// add a point
        /// </summary>
        /// <param name="item">the point</param>
        public void Add(RelationPoint item)
        {
            _route.Add(item);
        }

        /// <summary>
        /// clear all points in this route
        /// </summary>
        public void Clear()
        {
            _route.Clear();
        }

        /// <summary>
        /// check if a point exists in the route
        /// </summary>
        /// <param name="item">the point to check for</param>
        /// <returns>true: the point is in the route - false: this point is NOT in the route</returns>
        public bool Contains(RelationPoint item)
        {
            return _route.Contains(item);
        }

        /// <summary>
        /// copy all points in the route to the given array
        /// </summary>
        /// <param name="array">target array</param>
        /// <param name="arrayIndex">index to start copying at</param>
        public void CopyTo(RelationPoint[] array, int arrayIndex)
        {
            _route.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// get an enurmator for this route. It enurates over the points in the route
        /// </summary>
        /// <returns>enumerator</returns>
        // ReSharper disable once ReturnTypeCanBeEnumerable.Global
        public IEnumerator<RelationPoint> GetEnumerator()
        {
            foreach (var item in _route)
                yield return item;
        }

        /// <summary>
        /// get an enurmator for this route. It enurates over the points in the route
        /// </summary>
        /// <returns>enumerator</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// get index of a given point
        /// </summary>
        /// <param name="item">the point</param>
        /// <returns>index of the first matching relation</returns>
        public int IndexOf(RelationPoint item)
        {
            return _route.IndexOf(item);
        }

        /// <summary>
        /// insert a point at a given position
        /// </summary>
        /// <param name="index">position to insert the point into</param>
        /// <param name="item">the point</param>
        public void Insert(int index, RelationPoint item)
        {
            _route.Insert(index, item);
        }

        /// <summary>
        /// remove a given point
        /// </summary>
        /// <param name="item">the point to remove</param>
        /// <returns>true: element was in the route and is removed - false: route does not contaion the given point</returns>
        public bool Remove(RelationPoint item)
        {
            return _route.Remove(item);
        }

        /// <summary>
        /// remove the point at a position 
        /// </summary>
        /// <param name="index">index of the point to remove</param>
        public void RemoveAt(int index)
        {
            _route.RemoveAt(index);
        }

        /// <summary>
        /// check if this and the given object are equal.
        /// The objects are equal if the given (other) object is no null, is of type <see cref="RelationRoute"/> and
        /// has the same length of route and the points in the route have the same keys
        /// </summary>
        /// <param name="obj">the object to check</param>
        /// <returns>true: objects are equal - false: objects are not equal</returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;

            return Equals((RelationRoute)obj);
        }

        public override int GetHashCode()
        {
            // This hash comes from the list reference, not from its points, so two equal routes
            // usually hash differently, and hashed collections will not match them by content.
            return _route?.GetHashCode() ?? 0;
        }

        public static bool operator ==(RelationRoute r1, RelationRoute r2)
        {
            if (ReferenceEquals(r1, r2))
                return true;
            if (ReferenceEquals(null, r1))
                return false;
            if (ReferenceEquals(null, r2))
                return false;
            return r1.Equals(r2);
        }

        public static bool operator !=(RelationRoute r1, RelationRoute r2)
        {
            return !(r1 == r2);
        }

        /// <summary>
        /// The settings key is built from ToString, for example "RouteOptions_(12.34)(34.56)", so
        /// changing the points after saving leaves the stored options under the old key. A
        /// description containing "|" is joined back together when it is read.
        /// </summary>
        public void SaveRouteOptions()
        {
            GardatraMain.Container.ResolveType<ISettings>().WriteValueApSettings(SettingsScope.Database, $"RouteOptions_{this}",
                $"{_description}|{_isActive}|{_showOnlyText}");
        }

        /// <summary>
        /// create a formula string for the route: take all attributes of the relation points and concat them
        /// </summary>
        /// <param name="separator">char used for separation of the route parts - default ","</param>
        /// <returns>the combined attributes of the relation points</returns>
        public string ToFormulaString(string separator = ",")
        {
            // The separator goes in front of every point after the first, so points 12→34 and
            // 34→56 give "12.34,34.56". An empty route gives an empty string.
            string s = string.Empty;
            if (_route != null && _route.Count > 0)
            {
                string slist = string.Empty;
                foreach (var p in _route)
                {
                    s += $"{slist}{p.FromFieldId}.{p.ToFieldId}";
                    // If the separator is empty, slist stays empty, and every part is then joined
                    // with nothing between.
                    if (string.IsNullOrEmpty(slist))
                        slist = separator;
                }
            }
            return s;
        }

        public override string ToString()
        {
            // Each point becomes "(from.to)", for example "(12.34)(34.56)". This text is also the
            // settings key, so changing the format orphans stored route options.
            if (_route != null && _route.Count > 0)
            {
                string s = string.Empty;
                foreach (var p in _route)
                {
                    s += $"({p.FromFieldId}.{p.ToFieldId})";
                }
                return s;
            }
            // An empty route falls back to the type name, so every empty route shares one settings
            // key.
            return base.ToString();
        }

        public string ToStringReverse()
        {
            if (_route != null && _route.Count > 0)
            {
                string s = string.Empty;
                foreach (var p in _route)
                {
                    // Prepending walks the route backwards and swaps each pair, so
                    // "(12.34)(34.56)" becomes "(56.34)(34.12)". A route stored from the other
                    // direction is found this way.
                    s = $"({p.ToFieldId}.{p.FromFieldId}){s}";
                }
                return s;
            }
            return base.ToString();
        }

        private void ReadRouteOptions()
        {
            if (_optionsRead)
                return;
            _optionsRead = true;
            var apSettings = GardatraMain.Container.ResolveType<ISettings>();
            string settings = string.Empty;
            // The forward key is tried first; the reverse key is only a fallback when no forward
            // entry exists.
            if (!apSettings.ReadValueApSettings(SettingsScope.Database, $"RouteOptions_{this}", ref settings))
            {
                apSettings.ReadValueApSettings(SettingsScope.Database, $"RouteOptions_{ToStringReverse()}", ref settings);
            }
            // If neither key has an entry, the fields keep their defaults.
            if (!string.IsNullOrEmpty(settings))
            {
                string[] epath = settings.Split('|');
                if (epath.Length > 3)
                {
                    epath = new[] { string.Join("|", epath.Take(epath.Length - 2)), epath[epath.Length - 2], epath[epath.Length - 1] };
                }
                if (epath.Length >= 1)
                {
                    _description = epath[0];
                }
                if (epath.Length >= 2)
                {
                    // Convert.ToBoolean accepts only "True" or "False" in any case, and throws on
                    // other text such as a hand-edited entry.
                    _isActive = Convert.ToBoolean(epath[1]);
                }
                if (epath.Length >= 3)
                {
                    _showOnlyText = Convert.ToBoolean(epath[2]);
                }
            }
        }

        /// <summary>
        /// a point in a route
        /// </summary>
        [Serializable]
        public class RelationPoint : Serializer<RelationPoint>, IEquatable<RelationPoint>
        {
            [XmlIgnore]
            public FieldInfo From { get; set; }
            /// <summary>
            /// Only the ids are serialized, because From and To are XML-ignored. On deserialization
            /// this setter looks the field up again in the schema. A missing field, or id 0, reads
            /// back as 0.
            /// </summary>
            public int FromFieldId
            {
                get => From?.ID ?? 0;
                set
                {
                    var dbSchema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
                    From = dbSchema.GetFieldById(value);
                }
            }

            [XmlIgnore]
            public FieldInfo To { get; set; }
            public int ToFieldId
            {
                get => To?.ID ?? 0;
                set
                {
                    var dbSchema = GardatraMain.Container.ResolveType<IDatabaseSchema>();
                    To = dbSchema.GetFieldById(value);
                }
            }

            #region ctor

            /// <summary>
            /// Ctor 
            /// </summary>
            public RelationPoint()
            {}

            /// <summary>
            /// Ctor
            /// </summary>
            /// <param name="from">from point</param>
            /// <param name="to">to point</param>
            public RelationPoint(FieldInfo from, FieldInfo to)
            {
                From = from;
                To = to;
            }

            #endregion

            public bool Equals(RelationPoint other)
            {
                // Two points with both ends null, or a point compared with null, count as equal
                // here, because the null ids compare equal.
                return From?.ID == other?.From?.ID && To?.ID == other?.To?.ID;
            }
        }
    }
}
