using System;
using System.Collections.Generic;
using ValnoRo.Commands.InputMask.Classes;
using ValnoRo.Utilities;

namespace ValnoRo.Campaign
{    
    /// <summary>
    /// Key/value store in two parallel lists, where the value for Keys[i] is Values[i]. Both lists
    /// are exposed, so adding or removing in only one of them breaks the pairing.
    /// </summary>
    [Serializable()]    
    public class TaskDataItem: Serializer<TaskDataItem>
    {
        public const string TASK_DATA_ITEM_CAPTION_PART = "TaskDataItem_";

        private List<string> _Keys = new List<string>();
        public List<string> Keys => _Keys;

        private List<Object> _Values = new List<object>();
        public List<Object> Values => _Values;


        /// <summary>
        /// Linear, case-sensitive ordinal search in which the first match wins. The setters never
        /// add a key twice.
        /// </summary>
        private int FindPosition(string key)
        {
            for (int i = 0; i < _Keys.Count; i++)
            {
                if (key == _Keys[i])
                    return i;
            }
            return -1;
        }

        public bool DoesKeyExists(string key)
        {
            return FindPosition(key) != -1;
        }

        public void Clear()
        {
            _Keys.Clear();
            _Values.Clear();
        }

        /// <summary>
        ///     Serch key and gibt gefundenes value zurück.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetString(string key)
        {
            var pos = FindPosition(key);
            // A missing key gives an empty string, the same result as a stored empty string.
            if (pos < 0)
                return string.Empty;
            // Throws InvalidCastException if the key holds a non-string value, for example one
            // stored with SetInt.
            return (string)_Values[pos];
        }
        
        /// <summary>
        ///     Key und Parameter speichern. Die Tastenfolge wird nur im speicher gehalten,
        ///     ein Aufrufer muss selbst dafür sorgen, dass es von der Anwendung persistent gepeichert wird.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void SetString(string key, string value)
        {
            var pos = FindPosition(key);
            // An existing key is overwritten in place and keeps its position.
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
        ///     Key serchen und gefundenes value zurückgeben
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public int GetInt(string key)
        {
            var pos = FindPosition(key);
            // Unboxing requires a stored int, and any other type throws. A missing key returns 0.
            if (pos >= 0)
                return (int)Values[pos];
            return 0;
        }

        public void SetInt(string key, int value)
        {
            var pos = FindPosition(key);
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
            var pos = FindPosition(key);
            // A missing key returns false. A stored value that is not a bool throws.
            return pos >= 0 && (bool) Values[pos];
        }

        public void SetBool(string key, bool value)
        {
            var pos = FindPosition(key);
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
        /// Protokolltask für jeden das Zielulrs gibt es eine Nachlaufaufgabe. 
        /// Diese zieht sich über die Parameter das TaskDataItem dessen Name im Parameter übergeben wird.
        /// Dieses mit Daten gefüllt Objekt benötigt diese Nachlaufmaske, um eine weitere Tastenfoge durchzuführen
        /// </summary>
        /// <param name="parameters">List von Parametern</param>
        /// <param name="name">Name des Parameters der zu verwenden ist</param>
        /// <returns></returns>
        public static TaskDataItem GetTaskDataItemFromParameters(IEnumerable<GardatraCommandSetting> parameters, string name)
        {
            try
            {
                TaskDataItem temp = null;
                if (parameters != null)
                {
                    // There is no break, so when several parameters share the name, the last one
                    // wins. The result is null when parameters is null or no name matches. A
                    // parameter whose Name is null throws.
                    foreach (var parameter in parameters)
                    {
                        if (parameter.Name.Equals(name))
                        {
                            temp = LoadFromString(parameter.Value);
                        }
                    }
                }

                return temp;
            }
            catch (Exception e)
            {
                // Logged, then rethrown with the original stack trace.
                GardatraMain.Logger.Error("Error in GetTaskDataItemFromParameters", e);
                throw;
            }

        }
    }
}
