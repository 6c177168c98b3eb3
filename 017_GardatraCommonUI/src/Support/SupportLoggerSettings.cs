/*
 * Holds the support-logging options that the controller saves to XML and loads back, with the
 * activation time stored as text. A new instance starts with an empty logger list, no critical
 * stop and the current time, so a fresh instance never counts as expired.
 */
using System;
using System.Collections.Generic;

namespace Gardatra.CommonUI.Support
{
    [Serializable]
    public class SupportLoggerSettings
    {
        public SupportLoggerSettings()
        {
            SupportedLogger = new List<SupportLoggerSettingsItem>();
            CriticalStop = false;
            SetUpDateTime = DateTime.Now;
        }

        public string OutputLogFileName { get; set; }

        public List<SupportLoggerSettingsItem> SupportedLogger { get; set; }

        public bool CriticalStop { get; set; }

        public bool AddCurrentView { get; set; }

        public bool AddCurrentDatabaseTemplate { get; set; }

        /// <summary>
        /// Not serialized directly; XmlSetUpDateTime is written in its place under the
        /// SetUpDateTime element.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public DateTime SetUpDateTime { get; set; }

        [System.Xml.Serialization.XmlElement("SetUpDateTime")]
        public string XmlSetUpDateTime
        {
            // Minute precision: a time of 14:37:52 is written as 14:37, dropping the seconds.
            get => SetUpDateTime.ToString("dd.MM.yyyy HH:mm");
            set
            {
                var time = DateTime.Now;
                try
                {
                    // Parsed with the same fixed "dd.MM.yyyy HH:mm" pattern the getter writes.
                    DateTime.TryParseExact(value, "dd.MM.yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out time);
                }
                catch (Exception) {}

                SetUpDateTime = time;
            }
        }
    }
}
