namespace ValnoRo.Utilities
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text.RegularExpressions;

    /// <summary>
    /// A parser for "If Then Else" expressions.
    /// </summary>
    public class IfThenElseParser
    {
        #region Constants

        /// <summary>
        /// Tracks whether one &lt;Wenn&gt; block already has a &lt;Sonst&gt;, so AddMissingElse can
        /// insert an empty else branch.
        /// </summary>
        private class IfThenElseNode
        {
            public bool IfFound { get; set; }

            public bool ElseFound { get; set; }
        }

        /// <summary>
        /// Occurs when a Cr whitespace should be added within a mail merge rule. 
        /// </summary>
        public const string LineAdjustmentIndicator = "ADJUST";

        #endregion

        #region Public Methods and Operators

        /// <summary>
        ///     Converts the if then else expression into an DevExpress formula expression.
        /// </summary>
        /// <param name="ifThenElseExpression">
        ///     An "If Then Else" expression.
        /// </param>
        /// <returns>
        ///     The <see cref="string" />.
        /// </returns>
        /// <remarks>
        ///     Returns null if the If ... Else expression is not valid.
        /// </remarks>
        public string ConvertIfThenElseFormulaToDevExpress(string ifThenElseExpression)
        {
            // Counts are case-sensitive ordinal matches, while the later replacements ignore case.
            // A mismatch between openers and closers returns null, not an exception.
            var countIfThenElseStart = CountStringOccurrences(ifThenElseExpression, "<Wenn>");
            var countIfThenElseEnd = CountStringOccurrences(ifThenElseExpression, "<Ende Wenn>");

            if (countIfThenElseStart != countIfThenElseEnd)
            {
                return null;
            }

            // check if all Wenn are satisifed by an <Sonst> branch 
            ifThenElseExpression = this.AddMissingElse(ifThenElseExpression);

            // These are the punctuation characters allowed inside literal operands. They are
            // spliced into the character classes below, so adding one here widens every operator
            // pattern.
            var argumentPattern = @"\?\@\|\€\u0022\§\$\%\&\;\(\)\.\:\,\-\!\/\#\´\`\{\}\+\*\^\°\~\\";

            // Text StartsWith "abcdefgh"
            Regex regex = new Regex(@"<([^\W]\w*|[^\W][\w*.]*)>\s*(<Beginnt mit>)([<]*[\w*\s*" + argumentPattern + @"]*[>]*)", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            // Order matters. The condition operators are rewritten before the generic field rule
            // near the end, which would otherwise turn "<Field>" and the operator tag itself into
            // plain field references.
            ifThenElseExpression = regex.Replace(ifThenElseExpression, this.ReplaceStartsWith);

            // Text IsEmpty
            regex = new Regex(@"<([^\W]\w*|[^\W][\w*.]*)>\s*(<Ist Leer>)", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            ifThenElseExpression = regex.Replace(ifThenElseExpression, this.ReplaceIsEmpty);

            // Text IsNotEmpty
            regex = new Regex(@"<([^\W]\w*|[^\W][\w*.]*)>\s*(<Ist Nicht Leer>)", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            // "Ist Nicht Leer" must be handled before a pattern that could match only its prefix.
            // The two empty tests run before the comparisons for the same reason.
            ifThenElseExpression = regex.Replace(ifThenElseExpression, this.ReplaceIsNotEmpty);

            // Text NotEquals "abcdefgh"
            regex = new Regex(@"<([^\W]\w*|[^\W][\w*.]*)>\s*(<Nicht gleich>|<Ungleich>)[ ]*[<|""]?([\w*\s*" + argumentPattern + @"]*)[""|>]?", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            // NotEquals runs before Equals, so "<Nicht gleich>" is rewritten as a whole and not
            // left for the "<Gleich>" pattern.
            ifThenElseExpression = regex.Replace(ifThenElseExpression, this.ReplaceNotEquals);

            // Text Equals "abcdefgh"
            regex = new Regex(@"<([^\W]\w*|[^\W][\w*.]*)>\s*(<Gleich>)[ ]*[<|""]?([\w*\s*" + argumentPattern + @"]*)[""|>]?", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            ifThenElseExpression = regex.Replace(ifThenElseExpression, this.ReplaceEquals);

            // Text GreaterThan "abcdefgh"
            regex = new Regex(@"<([^\W]\w*|[^\W][\w*.]*)>\s*(<Größer als>)([<]*[\w*\s*" + argumentPattern + @"]*[>]*)", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            ifThenElseExpression = regex.Replace(ifThenElseExpression, this.ReplaceGreaterThan);

            // Text LessThan "abcdefgh"
            regex = new Regex(@"<([^\W]\w*|[^\W][\w*.]*)>\s*(<Kleiner als>)([<]*[\w*\s*" + argumentPattern + @"]*[>]*)", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            ifThenElseExpression = regex.Replace(ifThenElseExpression, this.ReplaceLessThan);

            // Text LessOrEqualThan "abcdefgh"
            regex = new Regex(@"<([^\W]\w*|[^\W][\w*.]*)>\s*(<Kleiner oder gleich>)([<]*[\w*\s*" + argumentPattern + @"]*[>]*)", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            ifThenElseExpression = regex.Replace(ifThenElseExpression, this.ReplaceLessOrEqualThan);

            // Text GreaterOrEqualThan "abcdefgh"
            regex = new Regex(@"<([^\W]\w*|[^\W][\w*.]*)>\s*(<Größer oder gleich>)([<]*[\w*\s*" + argumentPattern + @"]*[>]*)", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            ifThenElseExpression = regex.Replace(ifThenElseExpression, this.ReplaceGreaterOrEqualThan);

            // Text EndsWith "abcdefgh"
            regex = new Regex(@"<([^\W]\w*|[^\W][\w*.]*)>\s*(<Endet mit>)([<]*[\w*\s*" + argumentPattern + @"]*[>]*)", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            ifThenElseExpression = regex.Replace(ifThenElseExpression, this.ReplaceEndsWith);

            // Text Contains "abcdefgh"
            regex = new Regex(@"<([^\W]\w*|[^\W][\w*.]*)>\s*(<Enthält>)([<]*[\w*\s*" + argumentPattern + @"]*[>]*)", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            ifThenElseExpression = regex.Replace(ifThenElseExpression, this.ReplaceContains);

            // Text between fields ">Text<"
            regex = new Regex(@"\w>([\w*\s* " + argumentPattern + @"]*)<\w", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            // Literal text between two tags becomes a quoted string with a $$ marker, so the merge
            // step below can join it to its neighbours with '+'.
            ifThenElseExpression = regex.Replace(ifThenElseExpression, this.ReplaceInnerText);

            // Leading Text in front of start field "Text<"
            regex = new Regex(@"\A([\w*\s* " + argumentPattern + @"]*)<", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            ifThenElseExpression = regex.Replace(ifThenElseExpression, this.ReplaceLeadingText);

            // Trailing text after a end field ">Text"
            regex = new Regex(@">([\w*\s* " + argumentPattern + @"]*)\z", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            ifThenElseExpression = regex.Replace(ifThenElseExpression, this.ReplaceEndingText);

            // If in if-then-else tag is a simple token thats used for casting and to indicate start of a block
            regex = new Regex(@"<Wenn>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            // Each <Wenn> opens Iif( behind a $$ marker. <Dann> and <Sonst> both become argument
            // commas and <Ende Wenn> closes the call, so AddMissingElse must have run first to
            // keep every Iif at three arguments.
            ifThenElseExpression = regex.Replace(ifThenElseExpression, this.ReplaceIf);

            // Then in if-then-else tag is a simple token thats used for casting and to indicate part of a block
            regex = new Regex(@"<Dann>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            ifThenElseExpression = regex.Replace(ifThenElseExpression, this.ReplaceThen);

            // Else in if-then-else tag is a simple token thats used for casting and to indicate part of a block
            regex = new Regex(@"<Sonst>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            ifThenElseExpression = regex.Replace(ifThenElseExpression, this.ReplaceElse);

            // endif in if-then-else tag is a simple token thats used for casting and to indicate part of a block
            regex = new Regex(@"<Ende Wenn>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            ifThenElseExpression = regex.Replace(ifThenElseExpression, this.ReplaceEndIf);

            // When an explicit <Zeile> is present, physical line breaks in the template are
            // dropped, so only the tags produce new lines.
            if (ifThenElseExpression.IndexOf("<Zeile>", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                ifThenElseExpression = ifThenElseExpression.Replace("\r", string.Empty);
                ifThenElseExpression = ifThenElseExpression.Replace("\n", string.Empty);
            }

            // New line in if-then-else tag is a simple token thats used for casting
            regex = new Regex(@"<Zeile>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            ifThenElseExpression = regex.Replace(ifThenElseExpression, this.ReplaceLine);

            // <Absatz> produces the same single line break as <Zeile>, but on its own it does not
            // trigger the removal of physical line breaks above.
            regex = new Regex(@"<Absatz>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            ifThenElseExpression = regex.Replace(ifThenElseExpression, this.ReplaceLine);

            // Tab in if-then-else tag is a simple token thats used for casting
            regex = new Regex(@"<Tab>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            ifThenElseExpression = regex.Replace(ifThenElseExpression, this.ReplaceTab);

            // Any other word in an if-then-else tag is a DevExpress field
            regex = new Regex(@"<([\w*\s*.*]*)>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            // Any tag still left is taken to be a field name, so this must follow every keyword
            // replacement above.
            ifThenElseExpression = regex.Replace(ifThenElseExpression, this.ReplaceField);

            // virtual field
            regex = new Regex(@"<{\b[A-F0-9]{8}(?:-[A-F0-9]{4}){3}-[A-F0-9]{12}\b}\w>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            ifThenElseExpression = regex.Replace(ifThenElseExpression, this.ReplaceFieldVirtualField);

            // Merge
            regex = new Regex(@"[)][$][$]", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            // "$$" is a temporary join marker. After a closing parenthesis it becomes '+'. In the
            // lines below it is dropped after a comma, joined with '+' next to quotes and field
            // brackets, and otherwise removed. A leading '+' left over at the start is trimmed.
            ifThenElseExpression = regex.Replace(ifThenElseExpression, this.MergeIfThenElse);

            ifThenElseExpression = ifThenElseExpression.Replace(",$$", ",");
            ifThenElseExpression = ifThenElseExpression.Replace("'$$", "'+");
            ifThenElseExpression = ifThenElseExpression.Replace("$$'", "+'");
            ifThenElseExpression = ifThenElseExpression.Replace("]$$", "]+");
            ifThenElseExpression = ifThenElseExpression.Replace("$$", "");
            ifThenElseExpression = ifThenElseExpression.TrimStart('+');

            // Remove whitespace between field and string when field is empty
            regex = new Regex(@"\[\w*\]\+\'\s* \'", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            // A field directly followed by a string that starts with a space is wrapped in Iif.
            // For example, "[Title]+' Smith'" gives '' when Title is null or empty, so no stray
            // leading space appears.
            ifThenElseExpression = regex.Replace(ifThenElseExpression, this.AddExpressionForRemoveSpaceAfterEmptyField);

            // Fix issues with missing arguments when using "Else" in front of "Ende Wenn"
            ifThenElseExpression = ifThenElseExpression.Replace(",)", ",'')");

            return ifThenElseExpression;
        }

        /// <summary>
        ///     Peforms the Crap and ADJUST whitespace adjustment.
        /// </summary>
        /// <param name="ifThenElseValue">
        ///     The result from an If then Else expression.
        /// </param>
        /// <returns>
        ///     The if then else value adjusted.
        /// </returns>
        public string PerformEmptyLineAdjustment(string ifThenElseValue)
        {
            // Input without the ADJUST marker comes back unchanged. The search ignores case, but
            // the later removal is case-sensitive.
            if (ifThenElseValue.IndexOf(LineAdjustmentIndicator, StringComparison.InvariantCultureIgnoreCase) == -1)
            {
                return ifThenElseValue;
            }

            // Empty lines before the first ADJUST line are moved to the top, and empty lines after
            // it to the bottom. For example, "a", "", "xADJUST", "", "b" becomes "", "a", "x",
            // "b", "". Non-empty lines keep their order, and lines made of whitespace count as
            // non-empty.
            var lines = ifThenElseValue.Split(new[] { Environment.NewLine }, StringSplitOptions.None);

            var updatedLines = new List<string>();

            var beforeAdjustmentPoint = true;
            var trailingEmptyLines = 0;
            foreach (var line in lines)
            {
                if (beforeAdjustmentPoint && line.IndexOf(LineAdjustmentIndicator, StringComparison.InvariantCultureIgnoreCase) != -1)
                {
                    beforeAdjustmentPoint = false;
                }

                if (string.IsNullOrEmpty(line))
                {
                    if (beforeAdjustmentPoint)
                    {
                        updatedLines.Insert(0, string.Empty);
                    }
                    else
                    {
                        ++trailingEmptyLines;
                    }
                }
                else
                {
                    updatedLines.Add(line.Replace(LineAdjustmentIndicator, string.Empty));
                }
            }

            for (var index = 0; index < trailingEmptyLines; index++)
            {
                updatedLines.Add(string.Empty);
            }

            return string.Join(Environment.NewLine, updatedLines);
        }

        /// <summary>
        /// Adds missing else tag if then <Wenn> ... <Ende Wenn> has no <Sonst> tag 
        /// </summary>
        /// <param name="ifThenElseValue"> Text with if then else expression </param>
        /// <returns> extended <see cref="string"/> </returns>
        private string AddMissingElse(string ifThenElseValue)
        {
            var stack = new Stack();
            IfThenElseNode root = null;

            // The loop stops 11 characters before the end, so each Substring of up to 11
            // characters stays in range. A template shorter than 11 characters is returned
            // unchanged.
            for (int i = 0; i <= ifThenElseValue.Length - 11; i++)
            {
                if (ifThenElseValue.Substring(i, 6).Equals("<Wenn>", StringComparison.InvariantCultureIgnoreCase))
                {
                    root = new IfThenElseNode();
                    root.IfFound = true;
                    stack.Push(root);
                }

                // <Sonst> is credited to the innermost open block. After a nested block closes,
                // root moves back to the enclosing block.
                if (ifThenElseValue.Substring(i, 7).Equals("<Sonst>", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (root != null)
                    {
                        root.ElseFound = true;
                    }
                }

                if (ifThenElseValue.Substring(i, 11).Equals("<Ende Wenn>", StringComparison.InvariantCultureIgnoreCase))
                {
                    // An unmatched <Ende Wenn> throws on the empty stack. The count check in the
                    // caller only guarantees equal totals, not proper nesting.
                    var isElsePresent = ((IfThenElseNode)stack.Pop()).ElseFound;
                    if (!isElsePresent)
                    {
                        // Inserting "<Sonst>" at i pushes the closing tag 7 characters right. The
                        // following i += 10 and the loop's i++ land inside the closer rather than
                        // past it, which is harmless because the rest of the closer cannot match
                        // any tag.
                        ifThenElseValue = ifThenElseValue.Insert(i, "<Sonst>");
                    }

                    if (stack.Count > 0)
                    {
                        root = (IfThenElseNode)stack.Peek();
                    }

                    i += 10;
                }
            }

            return ifThenElseValue;
        }

        /// <summary>
        /// Simple counter how often pattern occurres within text
        /// </summary>
        /// <param name="text"></param>
        /// <param name="pattern"></param>
        /// <returns> number of found subpatterns </returns>
        public static int CountStringOccurrences(string text, string pattern)
        {
            // Loop through all instances of the string 'text'.
            int count = 0;
            int i = 0;
            // Matches do not overlap, since the search resumes after each one. A null text counts
            // as 0, while a null pattern throws.
            while (text != null && (i = text.IndexOf(pattern, i, StringComparison.Ordinal)) != -1)
            {
                i += pattern.Length;
                count++;
            }

            return count;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The replace field virtual field.
        /// </summary>
        /// <param name="match">
        /// The match.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public string ReplaceFieldVirtualField(Match match)
        {
            // Trims only the angle brackets, so the GUID and its suffix are kept inside the field
            // brackets.
            return string.Format("$$[{0}]", match.ToString().Trim(new char[] { '<', '>' }));
        }

        /// <summary>
        /// Adds the expression for remove space after field that is empty.
        /// This prevents the situation when the first field is empty (Empty + "....") the a space will be inserted (the due to sepeartion in first fiel 
        /// In To case, this must be Iif(Field==`Field` ' ', Field + value)
        /// </summary>
        /// <param name="match">
        /// The match.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public string AddExpressionForRemoveSpaceAfterEmptyField(Match match)
        {
            var arguments = match.ToString().Split('+');
            // Split on '+' assumes the matched literal contains none. For example, "[A]+' x'"
            // becomes Iif(IsNull([A]) OR [A] =='','',''+[A]+' x').
            return $"Iif(IsNull({arguments[0]}) OR {arguments[0]} =='','',''+{arguments[0]}+{arguments[1]})";
        }

        /// <summary>
        /// The merge if then else.
        /// </summary>
        /// <param name="match">
        /// The match.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string MergeIfThenElse(Match match)
        {
            return string.Format("{0}+", match.Groups[0].Value);
        }

        /// <summary>
        /// The contains.
        /// </summary>
        /// <param name="match">
        /// The match.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string ReplaceContains(Match match)
        {
            return string.Format("Contains([{0}],{1})", match.Groups[1].Value, this.GetFormattedRightValue(match, match.Groups[3].Value));
        }

        /// <summary>
        /// The ends with.
        /// </summary>
        /// <param name="match">
        /// The match.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string ReplaceEndsWith(Match match)
        {
            return string.Format("EndsWith([{0}],{1})", match.Groups[1].Value, this.GetFormattedRightValue(match, match.Groups[3].Value));
        }

        /// <summary>
        /// The LessOrEqualThan.
        /// </summary>
        /// <param name="match">
        /// The match.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string ReplaceLessOrEqualThan(Match match)
        {
            return string.Format("[{0}]<={1}", match.Groups[1].Value, this.SuppressQuoteIfNumeric(match.Groups[3].Value));
        }

        /// <summary>
        /// The GreaterOrEqualThan.
        /// </summary>
        /// <param name="match">
        /// The match.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string ReplaceGreaterOrEqualThan(Match match)
        {
            return string.Format("[{0}]>={1}", match.Groups[1].Value, this.SuppressQuoteIfNumeric(match.Groups[3].Value));
        }

        /// <summary>
        /// The less than.
        /// </summary>
        /// <param name="match">
        /// The match.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string ReplaceLessThan(Match match)
        {
            return string.Format("[{0}]<{1}", match.Groups[1].Value, this.SuppressQuoteIfNumeric(match.Groups[3].Value));
        }

        /// <summary>
        /// The greater than.
        /// </summary>
        /// <param name="match">
        /// The match.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string ReplaceGreaterThan(Match match)
        {
            return string.Format("[{0}]>{1}", match.Groups[1].Value, this.SuppressQuoteIfNumeric(match.Groups[3].Value));
        }

        /// <summary>
        /// The equals.
        /// </summary>
        /// <param name="match">
        /// The match.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string ReplaceEquals(Match match)
        {
            // Fields starting with "YESNO", checked case-sensitively, get their operand unquoted,
            // so it compares as a boolean or number, not as text.
            if (match.Groups[1].Value.StartsWith("YESNO"))
            {
                return string.Format("[{0}]={1}", match.Groups[1].Value, match.Groups[3].Value);
            }

            // One trailing space, usually picked up by the greedy operand class before the next
            // tag, is cut off before quoting.
            if (match.Groups[3].Value.EndsWith(" "))
            {
                string rightOperand = match.Groups[3].Value.Remove(match.Groups[3].Value.Length - 1);
                return string.Format("[{0}]={1}", match.Groups[1].Value, this.GetFormattedRightValue(match, rightOperand));
            }

            return string.Format("[{0}]={1}", match.Groups[1].Value, this.GetFormattedRightValue(match, match.Groups[3].Value));
        }

        /// <summary>
        /// The not equals.
        /// </summary>
        /// <param name="match">
        /// The match.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string ReplaceNotEquals(Match match)
        {

            if (match.Groups[1].Value.StartsWith("YESNO"))
            {
                return string.Format("[{0}]!={1}", match.Groups[1].Value, match.Groups[3].Value);
            }

            return string.Format("[{0}]!={1}", match.Groups[1].Value, this.GetFormattedRightValue(match, match.Groups[3].Value));
        }

        /// <summary>
        /// The is not empty.
        /// </summary>
        /// <param name="match">
        /// The match.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string ReplaceIsNotEmpty(Match match)
        {
            // Unlike IsEmpty, the field name is not put in brackets here.
            return string.Format("!ISNULL({0}) AND {0}!=''", match.Groups[1].Value);
        }

        /// <summary>
        /// The is empty. 
        /// </summary>
        /// <param name="match">
        /// The match. 
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string ReplaceIsEmpty(Match match)
        {
            return string.Format("IsNullOrEmpty([{0}])", match.Groups[1].Value);
        }

        /// <summary>
        /// The starts with.
        /// </summary>
        /// <param name="match">
        /// The match.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string ReplaceStartsWith(Match match)
        {
            return string.Format("StartsWith([{0}],{1})", match.Groups[1].Value, this.GetFormattedRightValue(match, match.Groups[3].Value));
        }

        /// <summary>
        /// The replace if.
        /// </summary>
        /// <param name="theMatch">
        /// The the match.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string ReplaceIf(Match theMatch)
        {
            return "$$Iif(";
        }

        /// <summary>
        /// The replace then.
        /// </summary>
        /// <param name="theMatch">
        /// The the match.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string ReplaceThen(Match theMatch)
        {
            return ",";
        }

        /// <summary>
        /// The replace line.
        /// </summary>
        /// <param name="theMatch">
        /// The the match.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string ReplaceLine(Match theMatch)
        {
            return $"$$'{Environment.NewLine}'";
        }

        /// <summary>
        /// The replace else.
        /// </summary>
        /// <param name="theMatch">
        /// The the match.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string ReplaceElse(Match theMatch)
        {
            return ",";
        }

        /// <summary>
        /// The replace end if.
        /// </summary>
        /// <param name="theMatch">
        /// The the match.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string ReplaceEndIf(Match theMatch)
        {
            return ")";
        }

        /// <summary>
        /// The replace tab. 
        /// </summary>
        /// <param name="match">
        /// The match.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string ReplaceTab(Match match)
        {
            return "+'\t'";
        }

        /// <summary>
        /// The replace field.
        /// </summary>
        /// <param name="theMatch">
        /// The the match.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string ReplaceField(Match theMatch)
        {
            if (theMatch.Groups[1].Value.IndexOf(LineAdjustmentIndicator, StringComparison.InvariantCultureIgnoreCase) != -1)
            {
                // workaround for emty line removal
                return $"$$'{LineAdjustmentIndicator}'+[{theMatch.Groups[1].Value.Replace(LineAdjustmentIndicator, "")}]";
            }

            return $"$$[{theMatch.Groups[1].Value}]";
        }

        /// <summary>
        /// The replace inner text.
        /// </summary>
        /// <param name="match">
        /// The match.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string ReplaceInnerText(Match match)
        {
            if (!string.IsNullOrEmpty(match.Groups[1].Value))
            {
                string replacement = $"$$'{match.Groups[1].Value}'";
                return match.Groups[0].Value.Replace(match.Groups[1].Value, replacement);
            }

            return match.Groups[0].Value;
        }

        /// <summary>
        /// The replace ending text.
        /// </summary>
        /// <param name="match">
        /// The match.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string ReplaceEndingText(Match match)
        {
            if (!string.IsNullOrEmpty(match.Groups[1].Value))
            {
                return $">$$'{match.Groups[1].Value}'";
            }

            return ">";
        }

        /// <summary>
        /// The replace leading text.
        /// </summary>
        /// <param name="match">
        /// The match.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string ReplaceLeadingText(Match match)
        {
            if (!string.IsNullOrEmpty(match.Groups[1].Value))
            {
                return $"'{match.Groups[1].Value}'<";
            }

            return "<";
        }

        /// <summary>
        /// Gets a formatted right value.  Enclose a string in quotes and leave fields as unquotes 
        /// </summary>
        /// <param name="match">
        /// The match. 
        /// </param>
        /// <param name="rightOperand">
        /// The right argument. 
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string GetFormattedRightValue(Match match, string rightOperand)
        {
            // An operand starting with '<' is a field reference and is bracketed instead of
            // quoted.
            if (rightOperand.StartsWith("<"))
            {
                return $"[{rightOperand.Trim('<', '>')}]";
            }

            // If the operator tag is immediately followed by "<>" once the operand and spaces are
            // stripped, the operand is treated as a field.
            if (match.Groups.Count == 4 && !string.IsNullOrEmpty(rightOperand))
            {
                var stripLeft = match.Groups[0].Value.Replace(rightOperand, "");
                do
                {
                    stripLeft = stripLeft.Replace(" ", "");
                }
                while (stripLeft.Contains(" "));
                if (stripLeft.EndsWith("<>"))
                {
                    return $"[{rightOperand.Trim('<', '>')}]";
                }
            }

            return $"'{rightOperand}'";
        }

        /// <summary>
        /// Checks if the passSupresses the quote from the string if the argument is a numeric value.
        /// </summary>
        /// <param name="rightArgument">
        /// The right Argument. 
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private string SuppressQuoteIfNumeric(string rightArgument)
        {
            if (rightArgument.StartsWith("<"))
            {
                return $"[{rightArgument.Trim('<', '>')}]";
            }

            int Inum;
            double Dnum;
            // Parsing uses the current culture, so "1,5" and "1.000" count as numeric on German
            // systems; the number is emitted in the invariant form the criteria language reads.
            // The int test only repeats the double test.
            bool res = double.TryParse(rightArgument, out Dnum);
            if (!res)
            {
                res = int.TryParse(rightArgument, out Inum);
            }

            if (!res)
            {
                return $"'{rightArgument}'";
            }

            return Dnum.ToString(CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
