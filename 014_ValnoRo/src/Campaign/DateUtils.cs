/*
 * Computes German public holidays and observances for a year and answers whether a given date is
 * one. GetGermanSpecialDays builds a fresh keyed collection per call: fixed-date days first, then
 * days offset from Easter Sunday as computed by GetEasterSundayDate, then the Advent Sundays
 * counted back from Christmas and the two days derived from them. IsGermanHoliday rebuilds that
 * collection for the date's year and matches day and month against entries flagged as holidays.
 * Because Easter is computed on every call, years outside 1583 to 4099 make both public lookups
 * throw.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ValnoRo.Campaign
{
    public class DateUtils
    {
        /// <summary>
        /// Only the Holiday flag is checked, not Nationwide, so regional holidays such as
        /// Fronleichnam or Reformationstag count while Valentinstag and the Advent Sundays do not;
        /// the time of day is ignored.
        /// </summary>
        public static bool IsGermanHoliday(DateTime date)
        {
            var specialDate = GetGermanSpecialDays(date.Year);
            foreach (GermanSpecialDay entry in specialDate.Values)
            {
                if (date.Day == entry.Date.Day && date.Month == entry.Date.Month && entry.Holiday)
                {
                    // Holiday is already known to be true here, so the first match returns true.
                    return entry.Holiday;                    
                }
            }
            return false;
        }

        /// <summary>
        /// Returns Easter Sunday at midnight. Worked example for 2024: c=20, n=10, k=94%30=4, i=25,
        /// j=6, l=0, year term k=(24+6)%7=2, q=6, b=31, giving 31 March 2024. For 2025 b reaches 51
        /// and becomes 20 April.
        /// </summary>
        public static DateTime GetEasterSundayDate(int year)
        {
            if (year < 1583 || year > 4099)
            {
                throw new Exception(@"Das Jahr muss zwischen 1583 und 4099 liegen");
            }            
            // c is the century number; n is the year modulo 19, written without the % operator.
            int c = year / 100;
            int n = year - 19 * ((year / 19));
            int k = ((c - 15) / 2) + 202 - 11 * n;

            // Century-dependent corrections to k; centuries not listed need none.
            switch (c)
            {
                case 21:
                case 24:
                case 25:
                case 27:
                case 28:
                case 29:
                case 30:
                case 31:
                case 32:
                case 34:
                case 35:
                case 38:
                    k--;
                    break;
                case 33:
                case 36:
                case 37:
                case 39:
                case 40:
                    k -= 2;
                    break;
            }
            // k is positive before this step, so it ends up in 0 to 29.
            k = k % 30;
            // i counts days from 1 March; the two checks below pull it back by one day in their
            // special cases.
            int i = k + 21;
            if (k == 29)
            {
                i--;
            }
            if (k == 28 && n > 10)
            {
                i--;
            }
            // j, l and the year term k are weekday offsets; q, between 1 and 7, is the number of
            // days added to i to land on the Sunday.
            int j = (i - 19)%7;
            // Maps (40 - c) % 4 from 0, 1, 2, 3 to 0, 1, 3, 5: 2 becomes 3, and 3 becomes 4 and
            // then 5.
            int l = (40 - c)%4;
            if (l == 3)
            {
                l++;
            }
            if (l > 1)
            {
                l++;
            }
            k = year%100;
            k = (k + (k/4))%7;
            int q = (20 - j - l - k)%7 + 1;
            int b = i + q;
            int m;
            // Day numbers above 31 roll over into April, e.g. 51 becomes 20 April.
            if (b > 31)
            {
                b -= 31;
                m = 4;
            }
            else
            {
                m = 3;
            }
            return new DateTime(year, m, b);
        }

        /// <summary>
        /// The collection is keyed by the enum, so adding the same key twice would throw; each key
        /// is added once. The two flags after the date are nationwide, then holiday.
        /// </summary>
        public static GermanSpecialDays GetGermanSpecialDays(int year)
        {
            GermanSpecialDays days = new GermanSpecialDays();         
            days.Add(GermanSpecialDaysEnum.Neujahr, "Neujahr", new DateTime(year, 1, 1), true, true);            
            days.Add(GermanSpecialDaysEnum.HeiligeDreiKönige, "Heilige Drei Könige", new DateTime(year, 1, 6), false, true);            
            days.Add(GermanSpecialDaysEnum.Valentinstag, "Valentinstag", new DateTime(year, 2, 14), true, false);            
            days.Add(GermanSpecialDaysEnum.Maifeiertag, "Maifeiertag", new DateTime(year, 5, 1), true, true);            
            days.Add(GermanSpecialDaysEnum.MariaHimmelfahrt, "Maria Himmelfahrt", new DateTime(year, 8, 15), false, true);            
            days.Add(GermanSpecialDaysEnum.TagDerDeutschenEinheit, "Tag der Deutschen Einheit", new DateTime(year, 10, 3), true, true);            
            days.Add(GermanSpecialDaysEnum.Reformationstag, "Reformationstag", new DateTime(year, 10, 31), false, true);            
            days.Add(GermanSpecialDaysEnum.Allerheiligen, "Allerheiligen", new DateTime(year, 11, 1), false, true);            
            days.Add(GermanSpecialDaysEnum.HeiligerAbend, "Heiliger Abend", new DateTime(year, 12, 24), true, true);            
            days.Add(GermanSpecialDaysEnum.ErsterWeihnachtstag, "Erster Weihnachtstag", new DateTime(year, 12, 25), true, true);            
            days.Add(GermanSpecialDaysEnum.ZweiterWeihnachtstag, "Zweiter Weihnachtstag", new DateTime(year, 12, 26), true, true);

            var easterSunday = GetEasterSundayDate(year);
            // Movable days are fixed offsets from Easter Sunday; in 2024 Rosenmontag at -48 falls
            // on 12 February and Fronleichnam at +60 on 30 May.
            days.Add(GermanSpecialDaysEnum.Rosenmontag, "Rosenmontag", easterSunday.AddDays(-48), true, false);
            days.Add(GermanSpecialDaysEnum.Aschermittwoch, "Aschermittwoch", easterSunday.AddDays(-46), true, false);
            days.Add(GermanSpecialDaysEnum.Gründonnerstag, "Gründonnerstag", easterSunday.AddDays(-3), true, false);
            days.Add(GermanSpecialDaysEnum.Karfreitag, "Karfreitag", easterSunday.AddDays(-2), true, true);
            days.Add(GermanSpecialDaysEnum.Ostermontag, "Ostermontag", easterSunday.AddDays(1), true, true);
            days.Add(GermanSpecialDaysEnum.Ostersonntag, "Ostersonntag", easterSunday, true, true);
            days.Add(GermanSpecialDaysEnum.ChristiHimmelfahrt, "Christi Himmelfahrt", easterSunday.AddDays(39), true, true);
            days.Add(GermanSpecialDaysEnum.Pfingstsonntag, "Pfingstsonntag", easterSunday.AddDays(49), true, true);
            days.Add(GermanSpecialDaysEnum.Pfingstmontag, "Pfingstmontag", easterSunday.AddDays(50), true, true);
            days.Add(GermanSpecialDaysEnum.Fronleichnam, "Fronleichnam", easterSunday.AddDays(60), false, true);

            var christmas = new DateTime(year, 12, 25);
            DateTime vierterAdvent;
            // DayOfWeek counts Sunday as 0, so stepping back diff days lands on the Sunday before
            // Christmas, and a Christmas on a Sunday puts the fourth Advent a full week earlier.
            // 2024: Christmas is a Wednesday (3), giving 22 December.
            int diff = (int)christmas.DayOfWeek;
            if (diff == 0) {
                vierterAdvent = christmas.AddDays(-7);
            }
            else {
                vierterAdvent = christmas.AddDays(-1*diff);
            }
            days.Add(GermanSpecialDaysEnum.VierterAdvent, "Vierter Advent", vierterAdvent, true, false);
            days.Add(GermanSpecialDaysEnum.DritterAdvent, "Dritter Advent", vierterAdvent.AddDays(-7), true, false);
            days.Add(GermanSpecialDaysEnum.ZweiterAdvent, "Zweiter Advent", vierterAdvent.AddDays(-14), true, false);
            days.Add(GermanSpecialDaysEnum.ErsterAdvent, "Erster Advent", vierterAdvent.AddDays(-21), true, false);

            // Four weeks before the fourth Advent and therefore a Sunday: 24 November in 2024.
            var totensonntag = vierterAdvent.AddDays(-28);
            days.Add(GermanSpecialDaysEnum.Totensonntag, "Totensonntag", totensonntag, true, false);
            // With totensonntag a Sunday, diff is 0 and the day lands 4 days earlier on a
            // Wednesday: 20 November in 2024.
            diff = (int)totensonntag.DayOfWeek;
            if (diff<4) {
                days.Add(GermanSpecialDaysEnum.BußUndBettag, "Buß- und Bettag", totensonntag.AddDays(-(diff+4)), false, true);
            }
            else
            {
                days.Add(GermanSpecialDaysEnum.BußUndBettag, "Buß- und Bettag", totensonntag.AddDays(-(diff-3)), false, true);
            }

            return days;
        }

        public enum GermanSpecialDaysEnum
        {
            Neujahr,
            HeiligeDreiKönige,            
            Valentinstag,                        
            Maifeiertag,            
            MariaHimmelfahrt,            
            TagDerDeutschenEinheit,            
            Reformationstag,            
            Allerheiligen,            
            HeiligerAbend,            
            ErsterWeihnachtstag,            
            ZweiterWeihnachtstag,
            Rosenmontag,
            Aschermittwoch,
            Gründonnerstag,
            Karfreitag,
            Ostersonntag,
            Ostermontag,
            ChristiHimmelfahrt,
            Pfingstsonntag,
            Pfingstmontag,
            Fronleichnam,
            ErsterAdvent,
            ZweiterAdvent,
            DritterAdvent,
            VierterAdvent,
            Totensonntag,
            BußUndBettag
        }

        /// <summary>
        /// CompareTo orders by Date only, so sorting the Values with it gives chronological order;
        /// comparing with anything other than a GermanSpecialDay throws InvalidCastException.
        /// </summary>
        public class GermanSpecialDay : IComparable
        {
            public string Name;
            public DateTime Date;
            public bool Nationwide;
            public bool Holiday;

            public GermanSpecialDay(string name, DateTime date, bool nationwide, bool holiday) 
            {
                Name = name;
                Date = date;
                Nationwide = nationwide;
                Holiday = holiday;
            }

            public int CompareTo(object o) 
            {
                GermanSpecialDay other = (GermanSpecialDay)o;
                return this.Date.CompareTo(other.Date);
            }
        }

        /// <summary>
        /// Add is internal, so outside the assembly entries can only be replaced through the
        /// indexer; Values and Keys come from the underlying hashtable in no set order.
        /// </summary>
        public class GermanSpecialDays : DictionaryBase 
        {
            internal void Add(GermanSpecialDaysEnum key, string name, DateTime date, bool nationWide, bool holiday) 
            {
                Dictionary.Add(key,new GermanSpecialDay(name, date, nationWide, holiday));
            }

            public ICollection Values 
            {
                get 
                {
                    return Dictionary.Values;
                }
            }

            public ICollection Keys 
            {
                get 
                {
                    return Dictionary.Keys;
                }
            }

            public GermanSpecialDay this[GermanSpecialDaysEnum key]
            {
                get 
                {
                    // Returns null for a missing key, because the underlying hashtable returns
                    // null rather than throwing.
                    return (GermanSpecialDay)Dictionary[key];
                }
                set 
                {
                    Dictionary[key] = value;
                }
            }
        }
    }
}
