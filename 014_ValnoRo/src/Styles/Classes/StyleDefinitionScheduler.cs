/*
 * Collects scheduler colours in two groups: holiday and cell colours with light and dark border
 * variants, and one appointment background per calendar for twelve calendars. All are settable and
 * stay Color.Empty until assigned.
 */
using System.Drawing;

namespace ValnoRo.Styles.Classes
{
    public class StyleDefinitionScheduler
    {
        public Color Holiday { get; set; }
        public Color Cell { get; set; }
        public Color CellBorder { get; set; }
        public Color CellBorderDark { get; set; }
        public Color CellLight { get; set; }
        public Color CellLightBorder { get; set; }
        public Color CellLightBorderDark { get; set; }

        /// <summary>
        /// There is one property per calendar position from first to twelfth and no indexer, so a
        /// caller that maps a calendar index to a colour must pick the property itself.
        /// </summary>
        public Color FirstCalendarAppointmentsBackColor { get; set; }
        public Color SecondCalendarAppointmentsBackColor { get; set; }
        public Color ThirdCalendarAppointmentsBackColor { get; set; }
        public Color FourthCalendarAppointmentsBackColor { get; set; }
        public Color FifthCalendarAppointmentsBackColor { get; set; }
        public Color SixthCalendarAppointmentsBackColor { get; set; }
        public Color SeventhCalendarAppointmentsBackColor { get; set; }
        public Color EighthCalendarAppointmentsBackColor { get; set; }
        public Color NinthCalendarAppointmentsBackColor { get; set; }
        public Color TenthCalendarAppointmentsBackColor { get; set; }
        public Color EleventhCalendarAppointmentsBackColor { get; set; }
        public Color TwelfthCalendarAppointmentsBackColor { get; set; }
    }
}
