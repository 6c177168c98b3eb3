/*
 * Converts a value into display text according to a format mask, or turns the mask into a .NET
 * format string. A mask can be one of several kinds: an '&'-prefixed .NET format, a keyword
 * ($B(...), $AGE, $DAYSLEFT, $DAYOFWEEK, $SYSTEM, $[EXT_FORMAT]$), one of the exact shortcuts DT,
 * D or T, or an older printf-like mask such as "%+8.2f" or "10.2". GetDotNetFormat only maps the
 * mask, while FormatOutputString formats a value directly. Both send older masks through
 * GetOldFormatParts, which splits them into flags, width, precision and type, and then through
 * GetDotNetFormatIntern, which builds a numeric pattern from those parts. All members are static
 * and share no state.
 */
using System;

namespace Gardatra.APUtil {
	#region class FormatString

	/// <summary>
	/// Summary description for FormatString.
	/// </summary>
	public class FormatString {

		public FormatString() {
		}

		/// <summary>
		/// Null or blank masks give "". Keywords that compute their text ($B(, $AGE, $DAYSLEFT,
		/// $DAYOFWEEK) also give "". An older mask that GetOldFormatParts rejects is returned
		/// unchanged, so it acts as a .NET format string. For example, "#,##0" fails because "#" is
		/// not an integer.
		/// </summary>
		public static String GetDotNetFormat(String formatMask, Boolean regExAsStringEmpty = false)
 {

			String value_ = "";

			if (formatMask != null) {
				formatMask = formatMask.Trim();

				if (formatMask.Length == 0) {
					value_ = "";
				} else if (formatMask[0] == '&') {
					value_ = formatMask.Substring(1);
				} else if (formatMask.StartsWith("$B(")) {
					value_ = "";
				} else if (String.Compare(formatMask, "$AGE", true) == 0) {
					value_ = "";
				} else if (String.Compare(formatMask, "$DAYSLEFT", true) == 0) {
					value_ = "";
				} else if (String.Compare(formatMask, "$DAYOFWEEK", true) == 0) {
					value_ = "";
				} else if (String.Compare(formatMask, "$SYSTEM", true) == 0) {
					value_ = "N";
				} else if (formatMask == "DT") {
					value_ = "G";
				} else if (formatMask == "D") {
					value_ = "d";
				} else if (formatMask == "T") {
					value_ = "t";
				} else if (formatMask.StartsWith("$[EXT_FORMAT]$"))
 {
					// Split with a count of 3 keeps any further '|' in the last part:
					// "$[EXT_FORMAT]$|4|a|b" gives "4" and "a|b". A mask with fewer than two '|'
					// throws IndexOutOfRangeException, and nothing in this method catches it.
					String ssDataGridFormat = formatMask.Split(
						"|".ToCharArray(), 3)[1];
					value_ = formatMask.Split(
						"|".ToCharArray(), 3)[2];

					Int32 tmp;
					// When the caller asks for it, a second part that parses to 4 turns the result
					// into an empty string instead of the third part.
					if (regExAsStringEmpty && Int32.TryParse(ssDataGridFormat, out tmp) && tmp == 4)
 {
						value_ = String.Empty;
					}

				} else {
					String flags;
					Int32 width;
					Int32 precision;
					String formatType;

					if (!GetOldFormatParts(formatMask,
					  out flags, out width, out precision, out formatType)) {
						value_ = formatMask;
					} else {
						value_ = GetDotNetFormatIntern(flags, width, precision, formatType);
					}
				}
			}

			return value_; // return value
		}

		/// <summary>
		/// Only the types "d" and "f" produce a pattern, and every other type gives "". Width is
		/// only folded into the pattern through the 0 flag. FormatOutputString applies any other
		/// padding with composite-format alignment.
		/// </summary>
		private static String GetDotNetFormatIntern(String flags, Int32 width, Int32 precision, String formatType)
		{
			String value_;

			// return value
			{
				// Actual formatting:
				switch (formatType) {
					// Integer: precision is the minimum digit count. E.g. "%+5.3d" gives
					// "+000;-000", a positive and a negative section; the width pads only when the
					// 0 flag is set without -.
					case "d":

						if (precision == 0 &&
						  width == 0 &&
						  flags.Length == 0) {
							// standard formatting
							value_ = "d";
						} else {
							value_ = "";
							// A precision of 0 is raised to 1, so the pattern always keeps at
							// least one digit.
							if (precision == 0) precision = 1;
							value_ = value_.PadLeft(precision, '0');
							if (width > precision &&
							  flags.IndexOf("-") == -1 &&
							  flags.IndexOf("0") != -1) {
								value_ = value_.PadLeft(width, '0');
							}
							// The '+' flag adds an explicit sign to positive values, and the space
							// flag puts a blank in that place. If both are present, '+' wins.
							if (flags.IndexOf("+") != -1) {
								value_ = "+" + value_
								 + ";-" + value_;
							} else if (flags.IndexOf(" ") != -1) {
								value_ = " " + value_
								 + ";-" + value_;
							}
						}
						break;

					case "f":

						// With flags, a fixed-point pattern is built. For precision 2, "0." is
						// padded to length 4, giving "0.00". With width 6 and the 0 flag this
						// becomes "000.00", and with '+' it becomes "+000.00;-000.00". Without
						// flags the result is "n" plus the precision, for example "n2", which
						// groups thousands.
						if (!String.IsNullOrEmpty(flags)) {
							// special flags
							value_ = "0";
							if (precision > 0) {
								value_ += ".";
								value_ = value_.PadRight(precision + 2,
								  '0');
							}
							if (width > precision &&
							  flags.IndexOf("-") == -1 &&
							  flags.IndexOf("0") != -1) {
								value_ = value_.PadLeft(width, '0');
							}
							if (flags.IndexOf("+") != -1) {
								value_ = "+" + value_
								  + ";-" + value_;
							} else if (flags.IndexOf(" ") != -1) {
								value_ = " " + value_
								  + ";-" + value_;
							}
						} else {
							// standard formatting
							value_ = "n" + precision.ToString();
						}
						break;

					// This branch is reached for "s"/"S" masks coming from GetDotNetFormat, for
					// example "%10s" gives "".
					default:
						value_ = "";
						break;
				}

			}

			return value_;
		}


		/// <summary>
		/// Produces a formatted output string
		/// </summary>
		/// <param name="formatMask">Format specification MASK (Old-Style or .Net Framework format)</param>
		/// <param name="fieldValue">The field's value that will be formatted</param>
		/// <param name="outString">The formatted value</param>
		/// <returns>False if something goes wrong</returns>
		public static Boolean FormatOutputString(String formatMask, Object fieldValue, out String outString)
		{

			// Success becomes false only in the $AGE, $DAYSLEFT and $DAYOFWEEK branches, when the
			// value is not a usable date. Any exception in the other branches is caught below, and
			// the value's ToString is output while success stays true.
			Boolean success = true;

			String dotnetFormat = "";
			// Several branches replace fieldValue with a parsed double, so the original is kept
			// for the fallback text in the catch block.
			Object fieldValueBackup = fieldValue;
			DateTime dt = DateTime.MinValue;
			Double d = 0;

			formatMask = formatMask == null ? "" : formatMask.Trim();
			outString = "";

			try {

				#region BOOLEAN
				// A null value gives "" and counts as success, whatever the mask is.
				if (fieldValue == null) {
					outString = "";
				} else if (fieldValue.GetType().FullName == "System.Boolean") {

					String valTrue = Properties.Resources.trueString;
					String valFalse = Properties.Resources.falseString;

					// For "$B(Ja/Nein)", offset is 3 and the slash is at position 5, so valTrue is
					// "Ja" and valFalse takes the 4 characters before the closing parenthesis,
					// "Nein". Without a slash after "$B(", the resource strings are used. Booleans
					// get those resource strings with any mask.
					if (formatMask.StartsWith("$B(")) {
						Int32 pos = formatMask.IndexOf("/");
						Int32 offset = "$B(".Length;
						if (pos > offset && pos < formatMask.Length) {
							valTrue = formatMask.Substring(offset, pos - offset);
							valFalse = formatMask.Substring(pos + 1, formatMask.Length - pos - 1 - ")".Length);
						}
					}

					outString = ((Boolean)fieldValue) ? valTrue : valFalse;

					#endregion BOOLEAN
				} else {

					if (formatMask.Length == 0) {

						// no format string whatsoever so just return toString
						outString = fieldValue.ToString();

					} else if (formatMask.StartsWith("$[EXT_FORMAT]$")) {

						// The whole mask, prefix included, is passed to the formatter.
						GardatraDataFormatter formatter = new GardatraDataFormatter();
						outString = formatter.Format(fieldValue, formatMask);

					} else if (String.Compare(formatMask, "$AGE", true) == 0) {

						#region AGE FORMAT
						success = ProcessAgeFormat(fieldValue, out outString);
						#endregion AGE FORMAT

					} else if (String.Compare(formatMask, "$DAYSLEFT", true) == 0) {

						#region DAYSLEFT FORMAT
						success = ProcessDaysLeftFormat(fieldValue, out outString);
						#endregion DAYSLEFT FORMAT

					} else if (String.Compare(formatMask, "$DAYOFWEEK", true) == 0) {

						#region DAYOFWEEK FORMAT
						success = ProcessDayOfWeekFormat(fieldValue, out outString);
						#endregion DAYOFWEEK FORMAT

					} else if (String.Compare(formatMask, "$SYSTEM", true) == 0 &&
									   fieldValue.GetType().FullName != "System.DateTime") {

						#region SYSTEM FORMAT

						// Test if it's an Old System masked field

						if (fieldValue.GetType().FullName == "System.String") {
							// String values are parsed to a double, and text that does not parse
							// becomes 0. DateTime values are excluded by the condition above and
							// fall through to the later branches.
							fieldValue = Double.TryParse(fieldValue.ToString(), out d) ? d : 0;
						}

						dotnetFormat = "N";
						outString = String.Format("{0:" + dotnetFormat + "}", fieldValue);

						#endregion SYSTEM FORMAT

					} else if (formatMask[0] == '&') {

						#region DOTNET FORMAT

						// DateTime parsing is tried before Double parsing, so a string that both
						// accept is formatted as a date.
						dotnetFormat = formatMask.Substring(1);

						// Test if we're dealing with DateTime objects
						if (fieldValue.GetType().FullName == "System.DateTime") {

							outString = String.Format("{0:" + dotnetFormat + "}", fieldValue);

						} else if (DateTime.TryParse(fieldValue.ToString(), out dt)) {

							outString = String.Format("{0:" + dotnetFormat + "}", dt);

						} else if (Double.TryParse(fieldValue.ToString(), out d)) {

							outString = String.Format("{0:" + dotnetFormat + "}", d);

						} else {

							outString = fieldValue.ToString();

						}

						#endregion DOTNET FORMAT

					} else if (formatMask == "DT") {

						#region DATETIME FORMAT

						// DT, D and T match by exact case only, while the keywords above ignore
						// case. GetDateString returns values that are not dates as plain ToString.
						dotnetFormat = "G";
						outString = GetDateString(fieldValue, dotnetFormat);

						#endregion DATETIME FORMAT

					} else if (formatMask == "D") {

						#region DATE FORMAT

						dotnetFormat = "d";
						outString = GetDateString(fieldValue, dotnetFormat);

						#endregion DATE FORMAT

					} else if (formatMask == "T") {

						#region TIME FORMAT

						dotnetFormat = "t";
						outString = GetDateString(fieldValue, dotnetFormat);

						#endregion TIME FORMAT

					} else {

						// Process OLD VB-style format mask
						String flags;
						Int32 width;
						Int32 precision;
						String formatType;

						// A rejected mask is used verbatim as a .NET format, after string values
						// have been converted to a double (0 if they do not parse).
						if (!GetOldFormatParts(formatMask,
						  out flags, out width, out precision, out formatType)) {

							// We don't have a valid format mask
							// Use the plain old formatMask as .Net format
							if (fieldValue.GetType().FullName == "System.String") {
								fieldValue = Double.TryParse(fieldValue.ToString(), out d) ? d : 0;
							}

							outString = String.Format("{0:" + formatMask + "}", fieldValue);

						} else if (formatType.ToUpper() == "S") {

							#region STRING FORMAT

							// Because "S" is uppercased above, "s" and "S" both reach this branch.
							// For "%-6.3s" on "abcdef", the value is left-justified to 6 and the
							// first 3 characters "abc" are kept. Without '-', "%6.3s" on "ab"
							// right-justifies to "    ab" and keeps the last 3 characters, " ab".
							if (flags.IndexOf("-") != -1) {
								outString = fieldValue.ToString().PadRight(width, ' ');
								if (precision > 0 && precision < outString.Length) {
									outString = outString.Substring(0, precision);
								}
							} else {
								outString = fieldValue.ToString().PadLeft(width, ' ');
								if (precision > 0 && precision < outString.Length) {
									outString = outString.Substring(outString.Length - precision);
								}
							}

							#endregion STRING FORMAT

						} else {

							#region .NET FORMAT

							// We have a valid format mask containing a numeric format
							if (fieldValue.GetType().FullName == "System.String") {
								fieldValue = Double.TryParse(fieldValue.ToString(), out d) ? d : 0;
							}

							// Width is applied as composite-format alignment. "%8.2f" gives the
							// pattern "n2" and the format "{0,8:n2}", so 3.14159 becomes "
							// 3.14". The '-' flag makes the alignment negative, which pads on the
							// right instead.
							dotnetFormat = GetDotNetFormatIntern(flags, width, precision, formatType);

							if (width == 0) {

								outString = String.Format("{0:" + dotnetFormat + "}", fieldValue);

							} else if (flags.IndexOf("-") != -1) {

								outString = String.Format("{0,-"
								  + width.ToString() + ":"
								  + dotnetFormat + "}", fieldValue);

							} else {

								outString = String.Format("{0,"
								  + width.ToString() + ":"
								  + dotnetFormat + "}", fieldValue);

							}

							#endregion .Net FORMAT


						}

					}

				}
			} catch {
				// If ToString also throws, the output is left empty.
				try {
					// Output something if we failed horrendously
					outString = fieldValueBackup.ToString();
				} catch {
					outString = "";
				}
			}

			return success;
		}


		/// <summary>
		///<para>Parses the old format mask, given in the OLD-style syntax</para>
		///<para>Example: @FormatMask<para/>
		///<para>- the old-style syntax analysis is subject to change</para>
		/// </summary>
		/// <param name="formatMask">Format mask provided</param>
		/// <param name="flags">Format flags (one of ' ',0,+,-)</param>
		/// <param name="width">Minimum length of the output, padded with flag</param>
		/// <param name="precision">Length of the output for strings; number of decimals for floats</param>
		/// <param name="type">One of s,f,d,S</param>
		private static Boolean GetOldFormatParts(String formatMask,
		  out String flags, out Int32 width, out Int32 precision, out String type)
		{

			// Without '%', the mask is read as "width.precision" or "width,precision" with type
			// "f", for example "10.2" gives width 10 and precision 2. A second separator or a part
			// that is not an integer rejects the mask. With '%', the parts are flags, width,
			// precision and then a type letter. "%+08.3d" gives type d and precision 3. The 8 is
			// read as the width, but the leading 0 is kept as a flag, so the flags are "+0".
			String format = formatMask;
			String first = "", second = "";
			Char[] sep = ".,".ToCharArray();
			Int32 i = 0;

			flags = "";
			width = 0;
			precision = 0;
			type = "s";

			// In both syntaxes the defaults are: no flags, width 0, precision 0 and type "s".
			i = format.IndexOf("%");
			if (i == -1) {
				// OLD style

				i = format.IndexOfAny(sep);
				if (i == -1) {
					first = format;
				} else if (i < format.Length) {
					first = format.Substring(0, i);
					second = format.Substring(i + 1);

					if (format.IndexOfAny(sep, i + 1) != -1) {
						return false;
					}
				} else {
					first = format.Substring(0, i);
				}

				if (first.Length > 0) {
					if (!Int32.TryParse(first, out width)) {
						return false;
					}
				}

				if (second.Length > 0) {
					if (!Int32.TryParse(second, out precision)) {
						return false;
					}
				}

				type = "f";
			} else {
				// OLD style with % in beginning

				//  sign("-","+", " ", "#", "0")
				//  <width>.<precision>
				//  type (one of: {"s", "f", "d"} default: "s")

				if (format.IndexOf("\\%") > 0) {
					// A backslash-escaped percent sign anywhere after the first character rejects
					// the mask.
					return false;
				}

				format = format.Substring(i + 1);

				// The first letter becomes the type, and it and everything after it are cut off.
				// With no letter, the type stays "s".
				for (Int32 j = 0; j < format.Length; j++) {
					if (Char.IsLetter(format[j])) {
						type = format[j].ToString();
						format = format.Substring(0, j);
						break; // for
					}
				}

				// allow uppercase S (for S)
				if (type != "f" && type != "d" && type != "s" && type != "S") {
					return false;
				}

				if (format.Length > 0) {

					// locate .precision
					i = format.IndexOfAny(sep); // locate first occurance of '.' or ','
					if (i == format.Length) {
						return false;
					} else if (i >= 0) {
						// A separator with nothing after it, as in "%5.f", fails to parse and
						// rejects the mask.
						if (!Int32.TryParse(format.Substring(i + 1), out precision)) {
							return false;
						}

						format = format.Substring(0, i);
					}

					// locate width
					for (i = 0; i < format.Length; i++) {
						// A '0' is not read as the start of the width, so leading zeros remain in
						// the flags as the zero-padding flag.
						if (Char.IsNumber(format[i]) && format[i] != '0') {
							if (!Int32.TryParse(format.Substring(i), out width)) {
								return false;
							}

							format = format.Substring(0, i);
							break; // for
						}
					}

					flags = format;

					// check remaining flags
					const String validFlags = "-+ #0";
					// Each remaining character must be one of '-', '+', space, '#' or '0'. Any
					// other character rejects the mask.
					for (Int32 j = 0; j < flags.Length; j++) {
						if (validFlags.IndexOf(flags[j].ToString()) == -1) {
							return false;
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Removes invalidly formattet masks
		/// </summary>
		private static String PrepareFormatString(String format)
		{
			// Turns a loose numeric mask into the '%' form. Commas become dots, and every
			// character other than digits and dots is dropped, so "10,2" becomes "%10.2f". A blank
			// mask or one that already contains '%' is returned trimmed, and a mask left empty
			// after filtering, such as "abc", gives "".
			format = format.Trim();
			if (format.Length == 0) {
				return format;
			}

			if (format.IndexOf("%") != -1) {
				return format;
			}

			Char[] c = format.ToCharArray();
			format = "";

			for (Int32 i = 0; i <= c.GetUpperBound(0); i++) {
				if (c[i] == ',') {
					format += ".";
				} else if (c[i] == '.' ||
						   c[i] == '0' || c[i] == '1' ||
						   c[i] == '2' || c[i] == '3' ||
						   c[i] == '4' || c[i] == '5' ||
						   c[i] == '6' || c[i] == '7' ||
						   c[i] == '8' || c[i] == '9') {
					format += c[i].ToString();
				}
			}

			if (format.Length > 0) {
				format = "%" + format + "f";
			}

			return format;
		}

		private static String GetDateString(Object fieldValue, String dotnetFormat)
		{
			String outString = "";

			if (fieldValue.GetType().FullName == "System.DateTime") {
				outString = String.Format("{0:" + dotnetFormat + "}", fieldValue);
			} else {
				DateTime d;
				if (DateTime.TryParse(fieldValue.ToString(), out d)) {
					outString = String.Format("{0:" + dotnetFormat + "}", d);
				} else {
					outString = fieldValue.ToString();
				}
			}
			return outString;
		}

		/// <summary>
		/// On failure the output is "------". The age is the current year minus the birth year,
		/// reduced by one when this year's anniversary is still ahead of today. A future date gives
		/// a negative age, which counts as failure.
		/// </summary>
		private static Boolean ProcessAgeFormat(Object fieldValue, out String outString)
		{
			Boolean success = false;
			DateTime dt = DateTime.MinValue;
			outString = "------";

			if (fieldValue.GetType().FullName == "System.DateTime") {
				dt = (DateTime)fieldValue;
				success = true;
			} else {
				success = DateTime.TryParse(fieldValue.ToString(), out dt);
			}

			if (success) {
				Int32 age = DateTime.Now.Year - dt.Year;
				dt = dt.AddYears(age);
				if (dt.Date > DateTime.Today) {
					--age;
				}

				if (age >= 0) {
					outString = age.ToString();
				} else {
					success = false;
				}
			}

			return success;
		}

		private static Boolean ProcessDaysLeftFormat(Object fieldValue, out String outString)
		{
			Boolean success = false;
			DateTime dt = DateTime.MinValue;
			outString = "------";
			if (fieldValue.GetType().FullName == "System.DateTime") {
				dt = (DateTime)fieldValue;
				success = true;
			} else {
				success = DateTime.TryParse(fieldValue.ToString(), out dt);
			}

			if (success) {
				DateTime today = DateTime.Today;

				// If the month and day do not exist in the current year, such as 29 February
				// outside leap years, this constructor throws. The catch in FormatOutputString
				// then outputs the raw value.
				DateTime next = new DateTime(
				  today.Year, dt.Month, dt.Day,
				  0, 0, 0);

				// An anniversary that has already passed this year moves to next year, so today's
				// date gives 0 days.
				if (next < today) {
					next = next.AddYears(1);
				}

				// return value
				outString = new TimeSpan(next.Ticks - today.Ticks).Days.ToString();
			}

			return success;
		}

		private static Boolean ProcessDayOfWeekFormat(Object fieldValue, out String outString)
		{
			Boolean success = false;
			DateTime dt = DateTime.MinValue;
			outString = "------";
			if (fieldValue.GetType().FullName == "System.DateTime") {
				dt = (DateTime)fieldValue;
				success = true;
			} else {
				success = DateTime.TryParse(fieldValue.ToString(), out dt);
			}

			if (success) {
				// DayOfWeek counts Sunday as 0, so this gives 1 for Sunday up to 7 for Saturday.
				outString = ((Int32)dt.DayOfWeek + 1).ToString();
			}

			return success;
		}
	}

	#endregion class FormatString
}
