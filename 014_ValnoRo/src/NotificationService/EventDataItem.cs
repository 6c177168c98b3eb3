/*
 * Holds a small key-value store as two parallel lists, where the value for Keys[i] sits at
 * Values[i], and gets its string serialization from Serializer. Lookups scan the keys one by one
 * with ordinal, case-sensitive comparison. Typed getters return a default when the key is absent,
 * and setters either overwrite an existing entry in place or append a new key and value together.
 */
using System.Collections.Generic;
using ValnoRo.Utilities;

namespace ValnoRo.NotificationService
{
    public class EventDataItem : Serializer<EventDataItem>
    {
        private List<string> _Keys = new List<string>();
        /// <summary>
        /// Exposes the live list. Adding or removing keys here without doing the same on Values
        /// breaks the index pairing that every lookup relies on.
        /// </summary>
        public List<string> Keys
        {
            get
            {
                return _Keys;
            }
        }
        private List<object> _Values = new List<object>();
        public List<object> Values
        {
            get
            {
                return _Values;
            }
        }

        /// <summary>
        /// Returns the index of the first matching key, or -1. The setters never append a key that
        /// is already present, so at most one index matches when only they are used.
        /// </summary>
        private int FindPosition(string key)
        {
            for (int i = 0; i < _Keys.Count; i++)
            {
                if (key == _Keys[i])
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// A missing key yields an empty string. A stored value that is not a string makes the cast
        /// throw.
        /// </summary>
        public string GetString(string key)
        {
            int pos = FindPosition(key);
            if (pos >= 0)
            {
                return (string)_Values[pos];
            }
            return string.Empty;
        }

        public void SetString(string key, string value)
        {
            int pos = FindPosition(key);
            if (pos >= 0)
            {
                Values[pos] = value;
            }
            else
            {
                _Keys.Add(key);
                _Values.Add(value);
            }
        }

        /// <summary>
        /// Unboxing needs the stored value to be exactly an int, so a bool stored under this key
        /// throws here. An absent key gives 0.
        /// </summary>
        public int GetInt(string key)
        {
            int pos = FindPosition(key);
            if (pos >= 0)
            {
                return (int)Values[pos];
            }
            return 0;
        }

        public void SetInt(string key, int value)
        {
            int pos = FindPosition(key);
            if (pos >= 0)
            {
                Values[pos] = value;
            }
            else
            {
                _Keys.Add(key);
                _Values.Add(value);
            }
        }


        public bool GetBool(string key)
        {
            int pos = FindPosition(key);
            if (pos >= 0)
            {
                return (bool)Values[pos];
            }
            else
                return false;
        }
        public void SetBool(string key, bool value)
        {
            int pos = FindPosition(key);
            if (pos >= 0)
            {
                Values[pos] = value;
            }
            else
            {
                _Keys.Add(key);
                _Values.Add(value);
            }
        }

        /// <summary>
        /// Stores the bool under the key in exactly the same way SetBool does.
        /// </summary>
        public void SetInt(string key, bool value)
        {
            int pos = FindPosition(key);
            if (pos >= 0)
            {
                Values[pos] = value;
            }
            else
            {
                _Keys.Add(key);
                _Values.Add(value);
            }
        }
    }
}
