/*
 * Reads an RTF file and turns it into Markdown text. The async entry point checks the path, then
 * runs the synchronous conversion on a worker thread. The conversion reads the file as Latin-1 and
 * splits it into brace, control-word, control-symbol and text tokens. It pre-scans the stylesheet
 * for heading styles, then walks the tokens once. During the walk, a stack of per-group formatting
 * states is pushed at each opening brace and popped at each closing one. Paragraph, list and table
 * properties live in locals shared by the nested helpers and passed by reference to the
 * control-word handler.
 */
using System.Text;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Services.ScriptManagement.TextConversion
{
    /// <summary>
    /// Service for converting RTF documents to Markdown format.
    /// Implements a custom RTF parser that extracts text formatting
    /// (bold, italic, headings, tables, lists) and converts to Markdown
    /// with Unicode and Windows-1252 character support.
    /// </summary>
    internal class RtfConversionService(ILogger<RtfConversionService> logger) : IRtfConversionService
    {
        /// <inheritdoc/>
        public async Task<string?> ConvertToMarkdownAsync(string rtfFilePath)
        {
            // Each failed check logs a warning and returns null instead of throwing, so callers
            // must treat null as "no conversion".
            if (string.IsNullOrWhiteSpace(rtfFilePath))
            {
                logger.LogWarning("Document path is null or empty");
                return null;
            }

            if (!File.Exists(rtfFilePath))
            {
                logger.LogWarning("Document file not found: {FilePath}", rtfFilePath);
                return null;
            }

            // The extension check runs after the existence check, so a missing file with a wrong
            // extension is reported as not found.
            if (!rtfFilePath.EndsWith(".rtf", StringComparison.OrdinalIgnoreCase))
            {
                logger.LogWarning("File is not a .rtf file: {FilePath}", rtfFilePath);
                return null;
            }

            try
            {
                // Task.Run moves the synchronous parsing off the caller's thread. Any exception
                // from reading or parsing is caught below and becomes a logged null result.
                return await Task.Run(() => ConvertRtfDocument(rtfFilePath));
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "Failed to convert RTF document: {FilePath}", rtfFilePath);
                return null;
            }
        }

        /// <summary>
        /// These are the token kinds produced by Tokenize. Escaped characters and hex escapes
        /// become part of Text tokens and have no kind of their own.
        /// </summary>
        private enum RtfTokenType { GroupOpen, GroupClose, ControlWord, ControlSymbol, Text }

        /// <summary>
        /// Only the fields for the token's kind are set: Word and an optional Parameter for control
        /// words, Symbol for control symbols, and Text for text runs.
        /// </summary>
        private record RtfToken(RtfTokenType Type, string? Word = null, int? Parameter = null, char? Symbol = null, string? Text = null);

        /// <summary>
        /// Holds formatting that RTF scopes to a brace group. The converter pushes a copy at every
        /// opening brace and restores it at the closing one, so changes made inside a group end
        /// with that group.
        /// </summary>
        private class RtfState
        {
            public bool Bold { get; set; }
            public bool Italic { get; set; }
            public bool Strikethrough { get; set; }
            public bool Skip { get; set; }
            public int UcValue { get; set; } = 1;
            public int FontSize { get; set; }
            public int ParagraphStyle { get; set; } = -1;
            public bool InTable { get; set; }
            public bool IsListItem { get; set; }
            public int ListLevel { get; set; }
            public bool IgnorableDestination { get; set; }

            /// <summary>
            /// Copies every field, so changing the current state after a push never alters the copy
            /// saved on the stack.
            /// </summary>
            public RtfState Clone() => new()
            {
                Bold = Bold,
                Italic = Italic,
                Strikethrough = Strikethrough,
                Skip = Skip,
                UcValue = UcValue,
                FontSize = FontSize,
                ParagraphStyle = ParagraphStyle,
                InTable = InTable,
                IsListItem = IsListItem,
                ListLevel = ListLevel,
                IgnorableDestination = IgnorableDestination,
            };
        }

        // Windows-1252 code points 0x80–0x9F that differ from Latin-1
        private static readonly char[] Windows1252Map =
        [
            '€', '\x81', '‚', 'ƒ', '„', '…', '†', '‡', 'ˆ', '‰', 'Š', '‹', 'Œ', '\x8D', 'Ž', '\x8F',
            '\x90', '‘', '’', '“', '”', '•', '–', '—', '˜', '™', 'š', '›', 'œ', '\x9D', 'ž', 'Ÿ'
        ];

        /// <summary>
        /// Makes a single pass over the raw RTF and produces a flat token list. Plain characters go
        /// into a text buffer, which is flushed as a Text token when a brace or backslash appears.
        /// Because the backslash flushes first, an escaped character or hex escape starts a new
        /// text run. For example, "ab\'e9c" yields "ab" and then a token beginning with char 0xE9
        /// followed by "c".
        /// </summary>
        private static List<RtfToken> Tokenize(string rtf)
        {
            List<RtfToken> tokens = [];
            StringBuilder textBuf = new();

            // Turns the buffered text into one Text token. It is called before every brace and
            // backslash, so a text token never spans a group or control boundary.
            void FlushText()
            {
                if (textBuf.Length > 0)
                {
                    tokens.Add(new RtfToken(RtfTokenType.Text, Text: textBuf.ToString()));
                    textBuf.Clear();
                }
            }

            int pos = 0;
            while (pos < rtf.Length)
            {
                char ch = rtf[pos];

                if (ch == '{')
                {
                    FlushText();
                    tokens.Add(new RtfToken(RtfTokenType.GroupOpen));
                    pos++;
                }
                else if (ch == '}')
                {
                    FlushText();
                    tokens.Add(new RtfToken(RtfTokenType.GroupClose));
                    pos++;
                }
                else if (ch == '\\')
                {
                    FlushText();
                    pos++;
                    // A backslash at the very end of the input stops tokenizing; the final flush
                    // below still runs.
                    if (pos >= rtf.Length) break;

                    char next = rtf[pos];

                    // Escaped backslash or brace
                    if (next is '\\' or '{' or '}')
                    {
                        // The escaped character is stored as literal text instead of acting as
                        // syntax.
                        textBuf.Append(next);
                        pos++;
                        continue;
                    }

                    // Hex escape: \'XX
                    if (next == '\'')
                    {
                        pos++;
                        // This needs two characters after the quote; with fewer, only the quote is
                        // consumed. Example: \'e9 gives hi 14 and lo 9, so the byte is 0xE9 = 233,
                        // which is outside 0x80–0x9F and maps straight to char 233. If either
                        // digit is not hex, nothing is appended, but both characters are still
                        // skipped.
                        if (pos + 1 < rtf.Length)
                        {
                            int hi = HexDigitValue(rtf[pos]);
                            int lo = HexDigitValue(rtf[pos + 1]);
                            if (hi >= 0 && lo >= 0)
                                textBuf.Append(Windows1252ToUnicode((hi << 4) | lo));
                            pos += 2;
                        }
                        continue;
                    }

                    // Control symbols: \* \- \_ \~
                    if (next is '*' or '-' or '_' or '~')
                    {
                        // \* is kept as a token because the converter uses it to skip the rest of
                        // the enclosing group.
                        tokens.Add(new RtfToken(RtfTokenType.ControlSymbol, Symbol: next));
                        pos++;
                        continue;
                    }

                    // Line break inside control symbol context (\r\n or bare CR/LF after \)
                    if (next is '\n' or '\r')
                    {
                        // A backslash followed by a line break produces no token.
                        pos++;
                        continue;
                    }

                    // Control word: letters followed by optional numeric param
                    if (char.IsLetter(next))
                    {
                        // Letters are read greedily, so in "\b0" the word is "b", and in
                        // "\pard\plain" the second backslash ends the first word.
                        int wordStart = pos;
                        while (pos < rtf.Length && char.IsLetter(rtf[pos]))
                            pos++;

                        string word = rtf[wordStart..pos];

                        int? parameter = null;
                        // A parameter is an optional minus sign followed by digits. Example:
                        // "\fs24" gives word fs with parameter 24, and "\li-360" gives -360. If
                        // the characters do not parse as an int, they are still consumed and the
                        // parameter stays null.
                        if (pos < rtf.Length && (rtf[pos] == '-' || char.IsDigit(rtf[pos])))
                        {
                            int numStart = pos;
                            pos++; // skip '-' or first digit
                            while (pos < rtf.Length && char.IsDigit(rtf[pos])) pos++;
                            if (int.TryParse(rtf.AsSpan(numStart, pos - numStart), out int param))
                                parameter = param;
                        }

                        // Consume one trailing space delimiter
                        if (pos < rtf.Length && rtf[pos] == ' ') pos++;

                        tokens.Add(new RtfToken(RtfTokenType.ControlWord, Word: word, Parameter: parameter));
                    }
                    else
                    {
                        // Any other control symbol is emitted as a control symbol token
                        tokens.Add(new RtfToken(RtfTokenType.ControlSymbol, Symbol: next));
                        pos++;
                    }
                }
                else if (ch is '\n' or '\r')
                {
                    // Raw line breaks outside control sequences are dropped, so text split across
                    // source lines joins without a space.
                    pos++;
                }
                else
                {
                    // Every other character, including spaces and tabs, becomes literal text.
                    textBuf.Append(ch);
                    pos++;
                }
            }

            // Flushes text that runs to the end of the input.
            FlushText();
            return tokens;
        }

        /// <summary>
        /// Converts an RTF document to Markdown using a custom token-based parser.
        /// </summary>
        private string ConvertRtfDocument(string rtfFilePath)
        {
            string rtfContent;
            // Latin-1 decoding maps each byte to the char of the same value, so the ASCII control
            // syntax reads unchanged. FileShare.ReadWrite lets the file be read while another
            // process has it open for writing.
            using (FileStream fs = new(rtfFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader sr = new(fs, System.Text.Encoding.Latin1))
            {
                rtfContent = sr.ReadToEnd();
            }

            List<RtfToken> tokens = Tokenize(rtfContent);

            // Pre-pass: parse stylesheet for style-to-heading-level mappings
            Dictionary<int, int> headingStyles = ParseStylesheet(tokens);

            // currentText holds the run since the last formatting change, paragraphText holds the
            // formatted runs of the current paragraph, and markdown holds the finished blocks.
            StringBuilder markdown = new();
            StringBuilder currentText = new();
            StringBuilder paragraphText = new();
            Stack<RtfState> stateStack = new();
            RtfState state = new();
            // isFirstBlock suppresses the blank-line separator before the first block written.
            bool isFirstBlock = true;
            bool inTable = false;
            List<List<string>> tableRows = [];
            List<string> currentTableRow = [];
            StringBuilder currentTableCell = new();
            // Paragraph properties are plain locals, not part of RtfState, so they survive group
            // closes. They are cleared only by ResetParagraphState on \par and \pard.
            int paragraphStyle = -1;
            int paragraphFontSize = 0;
            bool paragraphBold = false;
            bool isListItem = false;
            int listLevel = 0;
            int firstIndent = 0;
            int leftIndent = 0;
            int ucSkipRemaining = 0;
            char? pendingHighSurrogate = null;

            // Wraps the pending run in Markdown emphasis for the current bold, italic and
            // strikethrough flags, then moves it into the table cell or paragraph buffer. It must
            // run before any formatting change and before a group push or pop, otherwise earlier
            // text would take on the new formatting.
            void FlushFormattedText()
            {
                string text = currentText.ToString();
                currentText.Clear();

                if (text.Length == 0) return;

                text = TextConversionService.FormatText(text, state.Bold, state.Italic, state.Strikethrough);

                if (inTable)
                    currentTableCell.Append(text);
                else
                    paragraphText.Append(text);
            }

            // Flush pending table
            void FlushTable()
            {
                // Writes the collected rows as a Markdown table. The first row becomes the header,
                // followed by one "---" per header column. Example: rows [A,B] and [1,2] give "| A
                // | B |", "|---|---|" and "| 1 | 2 |". The separator's width follows the header
                // row only.
                if (tableRows.Count == 0) return;

                if (!isFirstBlock) markdown.Append('\n');

                // Header row
                List<string> headerRow = tableRows[0];
                markdown.Append("| ").Append(string.Join(" | ", headerRow)).Append(" |\n");
                markdown.Append('|').Append(string.Join("|", headerRow.Select(_ => "---"))).Append("|\n");

                // Data rows
                for (int i = 1; i < tableRows.Count; i++)
                {
                    markdown.Append("| ").Append(string.Join(" | ", tableRows[i])).Append(" |\n");
                }

                isFirstBlock = false;
                tableRows.Clear();
            }

            // Ends the current paragraph. It moves pending text in, trims it and picks a block
            // kind. It writes any finished table first so document order is kept, then appends the
            // block. Whitespace-only text writes nothing, and inside a table the text has already
            // gone to the cell buffer.
            void FlushParagraph()
            {
                FlushFormattedText();

                string text = paragraphText.ToString().Trim();
                paragraphText.Clear();

                if (string.IsNullOrWhiteSpace(text)) return;

                // Determine heading level
                int headingLevel = 0;
                // A stylesheet heading style takes priority. Otherwise, a paragraph that used bold
                // anywhere and recorded a font size gets a level from that size. Example: bold
                // with \fs28 gives level 2, while bold with \fs16 gives 0, a plain paragraph.
                if (paragraphStyle >= 0 && headingStyles.TryGetValue(paragraphStyle, out int level))
                {
                    headingLevel = level;
                }
                else if (paragraphBold && paragraphFontSize > 0)
                {
                    // Infer heading level from font size (RTF uses half-points)
                    // Typical: 36 hp = 18pt (h1), 28 hp = 14pt (h2), 24 hp = 12pt (h3)
                    headingLevel = paragraphFontSize switch
                    {
                        >= 36 => 1,
                        >= 28 => 2,
                        >= 24 => 3,
                        >= 22 => 4,
                        >= 20 => 5,
                        >= 18 => 6,
                        _ => 0,
                    };
                }

                // Detect literal bullet/number prefixes on hanging-indented paragraphs
                // (firstIndent < 0, leftIndent > 0) when no list properties were set.
                if (!isListItem && firstIndent < 0 && leftIndent > 0
                    && TryStripListPrefix(ref text))
                {
                    isListItem = true;
                    // Example: \li1440 gives 1440 / 720 - 1 = 1, so the item is indented two
                    // spaces. \li720 gives level 0, and Math.Max keeps smaller indents at 0.
                    listLevel = Math.Max(0, (leftIndent / 720) - 1);
                }

                // Stripping the prefix can leave nothing, for example a lone bullet and tab
                // followed only by spaces.
                if (string.IsNullOrWhiteSpace(text)) return;

                // Flush table if we're no longer in one
                if (!inTable && tableRows.Count > 0)
                    FlushTable();

                // Each block already ends with '\n', so this extra newline leaves a blank line
                // between blocks, list items included.
                if (!isFirstBlock) markdown.Append('\n');

                // Lists take precedence over headings, so a heading-styled list paragraph is
                // written as a bullet.
                if (isListItem)
                {
                    string indent = new(' ', listLevel * 2);
                    markdown.Append(indent).Append("- ").Append(text).Append('\n');
                }
                else if (headingLevel > 0)
                {
                    // Math.Min caps the output at six hashes.
                    markdown.Append(new string('#', Math.Min(headingLevel, 6))).Append(' ').Append(text).Append('\n');
                }
                else
                {
                    markdown.Append(text).Append('\n');
                }

                isFirstBlock = false;
            }

            // Called after each \par and on \pard, so style, first font size, bold tracking, list
            // and indent values start fresh for the next paragraph.
            void ResetParagraphState()
            {
                paragraphStyle = -1;
                paragraphFontSize = 0;
                paragraphBold = false;
                isListItem = false;
                listLevel = 0;
                firstIndent = 0;
                leftIndent = 0;
            }

            for (int i = 0; i < tokens.Count; i++)
            {
                RtfToken token = tokens[i];

                // RTF unicode fallback characters: the \uN escape emits a char
                // followed by UcValue bytes that must be skipped
                if (ucSkipRemaining > 0 && token.Type == RtfTokenType.Text)
                {
                    if (token.Text!.Length <= ucSkipRemaining)
                    {
                        ucSkipRemaining -= token.Text.Length;
                        continue;
                    }
                    string remainder = token.Text[ucSkipRemaining..];
                    ucSkipRemaining = 0;
                    pendingHighSurrogate = null;
                    currentText.Append(remainder);
                    continue;
                }

                switch (token.Type)
                {
                    case RtfTokenType.GroupOpen:
                        // Pending text is flushed with the outer formatting before the copy is
                        // pushed.
                        FlushFormattedText();
                        stateStack.Push(state.Clone());
                        break;

                    case RtfTokenType.GroupClose:
                        FlushFormattedText();
                        // Popping restores formatting and Skip from before the group. A closing
                        // brace with an empty stack leaves the state as it is.
                        if (stateStack.Count > 0)
                            state = stateStack.Pop();
                        // Fallback characters that are still uncounted are not carried past the
                        // end of a group.
                        ucSkipRemaining = 0;
                        break;

                    case RtfTokenType.ControlWord:
                        HandleControlWord(
                            token, state,
                            ref ucSkipRemaining, ref pendingHighSurrogate,
                            currentText, paragraphText,
                            ref paragraphStyle, ref paragraphFontSize, ref paragraphBold,
                            ref isListItem, ref listLevel, ref firstIndent, ref leftIndent,
                            ref inTable, tableRows, currentTableRow, currentTableCell,
                            FlushFormattedText, FlushParagraph, ResetParagraphState);
                        break;

                    case RtfTokenType.ControlSymbol:
                        // Symbols inside skipped groups are ignored, so a \* in an already skipped
                        // group changes nothing.
                        if (state.Skip) break;
                        switch (token.Symbol)
                        {
                            case '~':
                                pendingHighSurrogate = null;
                                currentText.Append('\u00A0'); // non-breaking space
                                break;
                            case '-':
                                pendingHighSurrogate = null;
                                currentText.Append('\u00AD'); // soft hyphen
                                break;
                            case '_':
                                pendingHighSurrogate = null;
                                currentText.Append('‑'); // non-breaking hyphen
                                break;
                            case '*':
                                // Optional destination marker — content is application-specific
                                state.Skip = true;
                                state.IgnorableDestination = true;
                                break;
                        }
                        break;

                    case RtfTokenType.Text:
                        // Text in skipped destinations, such as the font table or the stylesheet,
                        // is dropped here.
                        if (!state.Skip)
                        {
                            pendingHighSurrogate = null;
                            currentText.Append(token.Text);
                        }
                        break;
                }
            }

            // Flush remaining content
            FlushParagraph();
            // A table that ends the document has no later paragraph to trigger its flush, so it is
            // written here.
            if (tableRows.Count > 0) FlushTable();

            // TrimEnd removes the final newline of the last block.
            return markdown.ToString().TrimEnd();
        }

        /// <summary>
        /// Applies one control word to the converter's state. The main method's locals are passed
        /// by reference and its nested flush and reset functions as delegates, so this method
        /// changes the same variables the token loop reads.
        /// </summary>
        private static void HandleControlWord(
            RtfToken token,
            RtfState state,
            ref int ucSkipRemaining,
            ref char? pendingHighSurrogate,
            StringBuilder currentText,
            StringBuilder paragraphText,
            ref int paragraphStyle,
            ref int paragraphFontSize,
            ref bool paragraphBold,
            ref bool isListItem,
            ref int listLevel,
            ref int firstIndent,
            ref int leftIndent,
            ref bool inTable,
            List<List<string>> tableRows,
            List<string> currentTableRow,
            StringBuilder currentTableCell,
            Action flushFormattedText,
            Action flushParagraph,
            Action resetParagraphState)
        {
            string word = token.Word!;
            bool hasParam = token.Parameter.HasValue;

            // Destination groups to skip
            if (IsIgnorableDestination(word))
            {
                // Skip lives in the group state, so marking a destination here ends when that
                // group's closing brace pops the state.
                state.Skip = true;
                return;
            }

            // Inside a skipped group, every other control word, \par included, has no effect.
            if (state.Skip) return;

            switch (word)
            {
                // Paragraph / line
                case "par":
                    // The flush comes before the reset so the heading and list decisions still see
                    // this paragraph's properties.
                    flushParagraph();
                    resetParagraphState();
                    break;
                case "pard":
                    // Reset all paragraph properties (paragraph default)
                    resetParagraphState();
                    // \pard also clears bold, italic and strikethrough here, not only paragraph
                    // properties.
                    state.Bold = false;
                    state.Italic = false;
                    state.Strikethrough = false;
                    break;
                case "line":
                    flushFormattedText();
                    paragraphText.Append('\n');
                    break;
                case "tab":
                    currentText.Append('\t');
                    break;

                // Bold/italic/strikethrough
                case "b":
                    flushFormattedText();
                    // Bold turns on with no parameter or a non-zero one; \b0 turns it off.
                    state.Bold = !hasParam || token.Parameter != 0;
                    // Track any bold usage in the paragraph (not just end state)
                    // for heading detection — templates often wrap text in bold then
                    // explicitly unbold at the end.
                    if (state.Bold) paragraphBold = true;
                    break;
                case "i":
                    flushFormattedText();
                    state.Italic = !hasParam || token.Parameter != 0;
                    break;
                case "strike":
                    flushFormattedText();
                    state.Strikethrough = !hasParam || token.Parameter != 0;
                    break;
                case "plain":
                    flushFormattedText();
                    state.Bold = false;
                    state.Italic = false;
                    state.Strikethrough = false;
                    break;

                // Font size (half-point values)
                case "fs":
                    // state.FontSize follows the latest value, but only the first size since the
                    // last reset feeds heading inference.
                    if (hasParam)
                    {
                        state.FontSize = token.Parameter!.Value;
                        if (paragraphFontSize == 0) // Track first font size in paragraph
                            paragraphFontSize = token.Parameter!.Value;
                    }
                    break;

                // Paragraph style index
                case "s":
                    // The index is looked up in the map built by ParseStylesheet when the
                    // paragraph ends.
                    if (hasParam) paragraphStyle = token.Parameter!.Value;
                    break;

                // List reference marks the paragraph as a list item
                case "ls":
                    // Any \ls marks the paragraph as a list item; its parameter is not used.
                    isListItem = true;
                    break;

                // List nesting level
                case "ilvl":
                    // Level 0 is the top level; FlushParagraph indents two spaces per level.
                    if (hasParam) listLevel = token.Parameter!.Value;
                    break;

                // List indentation (twips) for fallback list detection
                case "fi":
                    if (hasParam) firstIndent = token.Parameter!.Value;
                    break;
                case "li":
                    if (hasParam) leftIndent = token.Parameter!.Value;
                    break;

                // Table start
                case "trowd":
                    // A row definition outside a table clears any partial row or cell, so stray
                    // content from before it is discarded. A repeated definition inside a row
                    // keeps the cells already collected.
                    if (!inTable)
                    {
                        currentTableRow.Clear();
                        currentTableCell.Clear();
                    }
                    inTable = true;
                    break;

                // In-table paragraph property
                case "intbl":
                    inTable = true;
                    break;

                // Table cell terminator
                case "cell":
                    // The pending run is flushed into the cell buffer before the cell is closed,
                    // and the cell text is trimmed.
                    flushFormattedText();
                    currentTableRow.Add(currentTableCell.ToString().Trim());
                    currentTableCell.Clear();
                    break;

                // Table row terminator
                case "row":
                    // A copy is stored because currentTableRow is cleared and reused for the next
                    // row. Leaving the table here lets the next non-table paragraph flush the
                    // collected rows.
                    tableRows.Add(new List<string>(currentTableRow));
                    currentTableRow.Clear();
                    inTable = false;
                    break;

                // Unicode character
                case "u":
                    if (hasParam)
                    {
                        char c = (char)(token.Parameter!.Value < 0
                            ? token.Parameter!.Value + 65536
                            : token.Parameter!.Value);

                        if (char.IsHighSurrogate(c))
                        {
                            pendingHighSurrogate = c;
                        }
                        else if (char.IsLowSurrogate(c))
                        {
                            if (pendingHighSurrogate.HasValue)
                            {
                                currentText.Append(pendingHighSurrogate.Value);
                                currentText.Append(c);
                            }
                            pendingHighSurrogate = null;
                        }
                        else
                        {
                            pendingHighSurrogate = null;
                            currentText.Append(c);
                        }

                        // The next UcValue text characters are this escape's fallback and are
                        // skipped by the main loop.
                        ucSkipRemaining = state.UcValue;
                    }
                    break;

                // uc-N: set Unicode fallback character count
                case "uc":
                    if (hasParam) state.UcValue = token.Parameter!.Value;
                    break;

                // Smart quotes and typographic symbols
                case "lquote":    currentText.Append('\u2018'); break; // left single quote
                case "rquote":    currentText.Append('\u2019'); break; // right single quote
                case "ldblquote": currentText.Append('\u201C'); break; // left double quote
                case "rdblquote": currentText.Append('\u201D'); break; // right double quote
                case "bullet":    currentText.Append('\u2022'); break; // bullet •
                case "endash":    currentText.Append('\u2013'); break; // en-dash –
                case "emdash":    currentText.Append('\u2014'); break; // em-dash —
                case "enspace":   currentText.Append(' '); break;       // en space
                case "emspace":   currentText.Append(' '); break;       // em space
            }
        }

        private static bool IsIgnorableDestination(string word)
        {
            // Matching is exact and case-sensitive against the words that open non-text
            // destinations.
            return word is "fonttbl" or "fldinst" or "rsidtbl" or "colortbl"
                or "footnote" or "listtext" or "stylesheet" or "info" or "pict"
                or "object" or "header" or "footer" or "pntext" or "revtbl"
                or "datafield" or "listtable" or "listoverridetable";
        }

        /// <summary>
        /// Pre-pass over RTF tokens to build a map of style-index → heading-level
        /// by parsing the {\stylesheet ...} group.
        /// </summary>
        private static Dictionary<int, int> ParseStylesheet(List<RtfToken> tokens)
        {
            // Maps a style index from \sN to a heading level between 1 and 6.
            Dictionary<int, int> headingStyles = [];

            // Tracks brace nesting depth; the outer document group is depth 1.
            int groupDepth = 0;
            bool inStylesheet = false;
            int styleGroupDepth = 0; // depth at which the current style group started
            int currentStyleIndex = -1;
            StringBuilder currentStyleName = new();

            for (int i = 0; i < tokens.Count; i++)
            {
                RtfToken token = tokens[i];

                switch (token.Type)
                {
                    case RtfTokenType.GroupOpen:
                        groupDepth++;
                        // Example: in {\rtf1{\stylesheet{\s1 heading 1;}}...}, the style group
                        // opens at depth 3, \s1 sets index 1, and the text "heading 1;" is
                        // collected. When that group closes, the name "heading 1" maps style 1 to
                        // level 1.
                        if (inStylesheet && styleGroupDepth == 0)
                        {
                            // This is a sub-group within stylesheet — potential style definition
                            styleGroupDepth = groupDepth;
                            currentStyleIndex = -1;
                            currentStyleName.Clear();
                        }
                        break;

                    case RtfTokenType.GroupClose:
                        if (inStylesheet && groupDepth == styleGroupDepth)
                        {
                            // End of a style definition group
                            string parsedName = currentStyleName.ToString().TrimEnd(';').Trim();
                            // A style group without an \s index, or with a name not of the form
                            // "heading N", adds nothing.
                            if (currentStyleIndex >= 0 && TryParseHeadingLevel(parsedName, out int levelResult))
                            {
                                headingStyles[currentStyleIndex] = levelResult;
                            }
                            styleGroupDepth = 0;
                            currentStyleIndex = -1;
                            currentStyleName.Clear();
                        }
                        groupDepth--;

                        // Stop once the outermost group closes after the stylesheet was found
                        if (inStylesheet && groupDepth < 1) return headingStyles;
                        break;

                    case RtfTokenType.ControlWord:
                        // Only the first \stylesheet switches into stylesheet mode.
                        if (token.Word == "stylesheet" && !inStylesheet)
                        {
                            inStylesheet = true;
                        }
                        else if (inStylesheet && styleGroupDepth > 0 && token.Word == "s")
                        {
                            if (token.Parameter.HasValue)
                                currentStyleIndex = token.Parameter.Value;
                        }
                        break;

                    case RtfTokenType.Text:
                        // Text is collected only while a style group is open.
                        if (inStylesheet && styleGroupDepth > 0)
                            currentStyleName.Append(token.Text);
                        break;
                }
            }

            return headingStyles;
        }

        /// <summary>
        /// Example: "heading 2" leaves " 2" after the first seven characters, which trims to "2"
        /// and gives level 2. "Heading 10" gives 10, which is outside 1–6, and "Headings" fails to
        /// parse; both return false with level 0.
        /// </summary>
        private static bool TryParseHeadingLevel(string styleName, out int level)
        {
            level = 0;
            if (styleName.StartsWith("heading", StringComparison.OrdinalIgnoreCase) ||
                styleName.StartsWith("Heading", StringComparison.OrdinalIgnoreCase))
            {
                ReadOnlySpan<char> numPart = styleName.AsSpan("heading".Length).Trim();
                if (numPart.Length > 0 && int.TryParse(numPart, out int parsed) && parsed is >= 1 and <= 6)
                {
                    level = parsed;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Strips a literal bullet or number prefix followed by a tab, so that
        /// the marker does not stack on top of the generated "- " prefix.
        /// </summary>
        private static bool TryStripListPrefix(ref string text)
        {
            // Bullet characters: middle dot (U+00B7) and bullet (U+2022)
            if (text.Length >= 2
                && (text[0] == '\u00B7' || text[0] == '\u2022')
                && text[1] == '\t')
            {
                text = text[2..].TrimStart();
                return true;
            }

            // Numbered prefix: digits followed by ')' or '.' then tab (e.g. "1)\t")
            int i = 0;
            while (i < text.Length && char.IsDigit(text[i])) i++;
            // Example: for "12.\tNext", i stops at 2, text[2] is '.' and text[3] is a tab, so the
            // result is "Next". "1. Next" has no tab and stays unchanged.
            if (i > 0 && i < text.Length
                && (text[i] == ')' || text[i] == '.')
                && i + 1 < text.Length && text[i + 1] == '\t')
            {
                text = text[(i + 2)..].TrimStart();
                return true;
            }

            return false;
        }

        /// <summary>Maps a Windows-1252 byte value to its Unicode character.</summary>
        private static char Windows1252ToUnicode(int byteValue)
        {
            // Values below 0x80 or above 0x9F become the char of the same value. Only the 32
            // values in between use the table, at index byteValue - 0x80, so 0x85 reads entry 5.
            if (byteValue < 0x80 || byteValue > 0x9F) return (char)byteValue;
            return Windows1252Map[byteValue - 0x80];
        }

        /// <summary>Returns the numeric value of a hex digit character, or -1.</summary>
        private static int HexDigitValue(char c) => c switch
        {
            >= '0' and <= '9' => c - '0',
            >= 'a' and <= 'f' => c - 'a' + 10,
            >= 'A' and <= 'F' => c - 'A' + 10,
            _ => -1,
        };
    }
}
