using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Gardatra.APUtil.Interfaces;
using ValnoRo.Utilities.Interfaces;

namespace Gardatra.APUtil
{
    /// <summary>
    /// Formats and checks field values by their format mask. An extended mask reads
    /// "$[EXT_FORMAT]$|kind|format", kind being the editor mask type (1 date/time, 3 numeric,
    /// 4 regular expression); any other mask is a legacy or .NET mask that FormatString handles.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E05D1795-76A2-4345-BA49-1EFD84512FE7")]
    [ProgId("Gardatra.APUtil.GardatraDataFormatter")]
    public class GardatraDataFormatter : IGardatraDataFormatter, IColumnFormatter
    {
        private const string ExtendedFormatPrefix = "$[EXT_FORMAT]$";
        private const int KindDateTime = 1;
        private const int KindNumeric = 3;
        private const int KindRegEx = 4;

        public bool IsValid(string value, string format)
        {
            if (!TryGetExtendedFormat(format, out int kind, out string mask))
            {
                // The date masks show text they cannot read as it is; for input it must be a date.
                string legacy = format?.Trim();
                if (legacy == "D" || legacy == "DT" || legacy == "T")
                    return DateTime.TryParse(value, out _);
                return FormatString.FormatOutputString(format, value, out _);
            }

            switch (kind)
            {
                case KindDateTime:
                    return DateTime.TryParse(value, out _);
                case KindNumeric:
                    return double.TryParse(value, NumberStyles.Any, CultureInfo.CurrentCulture, out _);
                case KindRegEx:
                    return Regex.IsMatch(value ?? string.Empty, "^(?:" + mask + ")$");
                default:
                    return true;
            }
        }

        public string Format(object value, string format)
        {
            if (value == null)
                return string.Empty;

            if (!TryGetExtendedFormat(format, out int kind, out string mask))
            {
                FormatString.FormatOutputString(format, value, out string outString);
                return outString;
            }

            if (kind == KindDateTime)
            {
                if (value is DateTime || !DateTime.TryParse(value.ToString(), out DateTime date))
                    return string.Format("{0:" + mask + "}", value);
                return string.Format("{0:" + mask + "}", date);
            }

            if (kind == KindNumeric)
            {
                if (value is string && double.TryParse(value.ToString(), out double number))
                    return string.Format("{0:" + mask + "}", number);
                return string.Format("{0:" + mask + "}", value);
            }

            // A regular expression or a plain mask checks input only; the value shows as it is.
            return value.ToString();
        }

        public bool IsFileNameValid(string fileName)
        {
            return !string.IsNullOrWhiteSpace(fileName) && fileName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        public string GetDotNetFormat(string formatMask)
        {
            return FormatString.GetDotNetFormat(formatMask);
        }

        private static bool TryGetExtendedFormat(string format, out int kind, out string mask)
        {
            kind = 0;
            mask = null;
            if (format == null || !format.StartsWith(ExtendedFormatPrefix))
                return false;

            string[] parts = format.Split(new[] { '|' }, 3);
            mask = parts.Length > 2 ? parts[2] : string.Empty;
            // An unreadable kind counts as a plain mask (kind 0).
            if (parts.Length > 1)
                int.TryParse(parts[1], out kind);
            return true;
        }
    }
}
