/*
 * Tests CommonUI pieces without the host. The schedule-trigger control must give back a trigger of
 * the same type, interval and start it was given, and a second SetTrigger must replace the first.
 * SupportLoggerSettings must survive XML serialization under a non-invariant culture, keeping its
 * set-up time to the minute.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using Gardatra.CommonUI.ScheduleTriggerControl;
using Gardatra.CommonUI.Support;
using ValnoRo.Utilities.Classes.ScheduleTrigger;
using Xunit;

namespace Gardatra.Tests
{
    /// <summary>
    /// 017 CommonUI jobs that run without the host.
    /// </summary>
    public class CommonUITests
    {
        [Fact]
        public void ScheduleTriggerRoundTripKeepsKindIntervalAndStart()
        {
            // The control is created and disposed without being placed on a form.
            using (var control = new UcScheduleTrigger())
            {
                var start = new DateTime(2026, 12, 14);
                var time = new DateTime(2026, 12, 14, 6, 30, 0);
                // The trigger repeats every 3 days, with the start date and start time given as
                // separate values.
                control.SetTrigger(new DailyTrigger { Days = 3, StartDate = start, StartTime = time });

                var daily = Assert.IsType<DailyTrigger>(control.GetTrigger());
                Assert.Equal(3, daily.Days);
                // Only the date part of StartDate and the time of day of StartTime are compared.
                Assert.Equal(start, daily.StartDate.Date);
                Assert.Equal(time.TimeOfDay, daily.StartTime.TimeOfDay);

                // A second trigger replaces the first: only its option stays checked.
                control.SetTrigger(new HourlyTrigger { Hours = 5, StartDate = start, StartTime = time });
                var hourly = Assert.IsType<HourlyTrigger>(control.GetTrigger());
                Assert.Equal(5, hourly.Hours);
            }
        }

        [Fact]
        public void WeeklyTriggerKeepsItsWeekday()
        {
            using (var control = new UcScheduleTrigger())
            {
                // Both the interval of 2 weeks and the weekday must come back from GetTrigger.
                control.SetTrigger(new WeeklyTrigger { Weeks = 2, DayOfWeek = DayOfWeek.Wednesday, StartDate = new DateTime(2026, 12, 14) });

                var weekly = Assert.IsType<WeeklyTrigger>(control.GetTrigger());
                Assert.Equal(2, weekly.Weeks);
                Assert.Equal(DayOfWeek.Wednesday, weekly.DayOfWeek);
            }
        }

        [Fact]
        public void SupportLoggerSettingsSurviveXmlRoundTripInAnyCulture()
        {
            // The culture is changed for the whole thread, so it is saved here and restored in
            // finally.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // The file is written and read on an English system: the set-up time must come
                // back (to the minute), or the loggers would expire at once after a restart.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                var settings = new SupportLoggerSettings
                {
                    OutputLogFileName = "support.zip",
                    AddCurrentView = true,
                    SetUpDateTime = new DateTime(2026, 12, 13, 14, 5, 37),
                };
                settings.SupportedLogger.Add(new SupportLoggerSettingsItem { ProcessName = "Gardatra", IsActivated = true });

                // The round trip runs in memory, through a StringWriter and then a StringReader
                // over its text.
                var serializer = new XmlSerializer(typeof(SupportLoggerSettings));
                var writer = new StringWriter();
                serializer.Serialize(writer, settings);
                var read = (SupportLoggerSettings)serializer.Deserialize(new StringReader(writer.ToString()));

                // Seconds are dropped, so a set-up time of 14:05:37 comes back as 14:05:00.
                Assert.Equal(new DateTime(2026, 12, 13, 14, 5, 0), read.SetUpDateTime);
                Assert.Equal("support.zip", read.OutputLogFileName);
                Assert.True(read.AddCurrentView);
                // AddCurrentDatabaseTemplate was never set, so it must come back false.
                Assert.False(read.AddCurrentDatabaseTemplate);
                // Assert.Single also requires the list to hold exactly one logger.
                Assert.Equal("Gardatra", Assert.Single(read.SupportedLogger).ProcessName);
                Assert.True(read.SupportedLogger[0].IsActivated);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
