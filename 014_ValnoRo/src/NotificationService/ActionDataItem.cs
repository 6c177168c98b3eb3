/*
 * Stores key/value pairs in two parallel lists that share one index, so Keys[i] names Values[i],
 * and offers typed getters and setters over them. Each setter either overwrites the value at an
 * existing key's index or appends key and value together, which keeps both lists the same length.
 * Each getter returns a default value when the key is absent.
 */
using System;
using System.Collections.Generic;

namespace ValnoRo.NotificationService
{
	public class ActionDataItem : Utilities.Serializer<ActionDataItem>
	{
		List<String> _Keys = new List<string> ();
		List<object> _Values = new List<object> ();

		public List<String> Keys
		{
			get
			{ return _Keys;
			}
		}

		public List<Object> Values
		{
			get
			{ return _Values;
			}
		}

		/// <summary>
		/// Scans the keys in order with ordinal string equality and returns the first matching
		/// index, or -1 if none matches; for example, keys [a, b] and key b give 1.
		/// </summary>
		int FindPosition(string key)
		{
			for (int ix = 0; ix < _Keys.Count; ix++)
			{
				if (key == _Keys [ix])
					return ix;
			}
			return - 1;
		}

		public String GetString(string key)
		{
			int ix = FindPosition(key);
			if (ix >= 0)
				return (string)_Values [ix];
			
			return String.Empty;
		}

		public void SetString (string key, string value)
		{
			int ix = FindPosition(key);
			if (ix >= 0)
				Values[ix] = value;
			else
			{
				_Keys.Add (key);
				_Values.Add (value);
			}
		}

		public int GetInt(string key)
		{
			int ix = FindPosition (key);
			if (ix >= 0)
				return (int)Values [ix];
			
			return 0;
		}

		public void SetInt (string key, int value)
		{
			int ix = FindPosition (key);
			if (ix >= 0)
				Values [ix] = value;
			else
			{
				_Keys.Add (key);
				_Values.Add (value);
			}
		}
		public bool GetBool (string key)
		{
			int ix = FindPosition (key);
			if (ix >= 0)
				return (bool)Values [ix];
			return false;
		}

		public void SetBool (string key, bool value)
		{
			int ix = FindPosition (key);
			if (ix >= 0)
				Values [ix] = value;
			else
			{
				_Keys.Add (key);
				_Values.Add (value);
			}
		}

		public void SetInt (string key, Boolean value)
		{
			int ix = FindPosition (key);
			if (ix >= 0)
				Values [ix] = value;
			else
			{
				_Keys.Add (key);
				_Values.Add (value);
			}
		}
	}
}
