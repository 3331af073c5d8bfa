/*
 * Converts an HTML file to markdown with one left-to-right character scan instead of a DOM.
 * ConvertToMarkdownAsync checks the path and the .html or .htm extension, then runs
 * ConvertHtmlDocument on the thread pool, where any exception is logged and becomes null. Plain
 * characters collect in currentText. FlushCurrentText formats them using the bold, italic and
 * strike depths at flush time and moves them into the paragraph buffer or the current table cell.
 * FlushParagraph, FlushListItem and FlushTable then move finished blocks into the output. Because
 * formatting is read at flush time, every formatting tag must flush before it changes a depth.
 */
using System.Text;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Services.ScriptManagement.TextConversion;

/// <summary>
///     Converts HTML documents to markdown using basic HTML parsing
/// </summary>
internal class HtmlConversionService(ILogger<HtmlConversionService> logger) : IHtmlConversionService
{
    #region IHtmlConversionService Members

    /// <inheritdoc />
    public async Task<string?> ConvertToMarkdownAsync(string htmlFilePath)
    {
        // A blank path, a missing file or another extension each return null with a warning, the
        // same as a failed conversion.
        if (string.IsNullOrWhiteSpace(htmlFilePath))
        {
            logger.LogWarning("Document path is null or empty");
            return null;
        }

        if (!File.Exists(htmlFilePath))
        {
            logger.LogWarning("Document file not found: {FilePath}", htmlFilePath);
            return null;
        }

        if (!htmlFilePath.EndsWith(".html", StringComparison.OrdinalIgnoreCase) &&
            !htmlFilePath.EndsWith(".htm", StringComparison.OrdinalIgnoreCase))
        {
            logger.LogWarning("File is not an .html file: {FilePath}", htmlFilePath);
            return null;
        }

        try
        {
            // The scan is synchronous, so it runs off the caller's thread. Any exception it
            // throws, including one from entity decoding, arrives at this await and is turned into
            // null.
            return await Task.Run(() => ConvertHtmlDocument(htmlFilePath));
        }
        catch (Exception ex)
        {
            logger.LogError(ex, "Failed to convert HTML document: {FilePath}", htmlFilePath);
            return null;
        }
    }

    #endregion

    private string ConvertHtmlDocument(string htmlFilePath)
    {
        // The whole file is read into one string with File.ReadAllText's default decoding, which
        // is UTF-8 unless a byte order mark says otherwise.
        var htmlContent = File.ReadAllText(htmlFilePath);

        // Simple HTML to text conversion
        // This handles basic HTML structure while preserving formatting tags
        var markdown = new StringBuilder();
        // Holds raw characters since the last flush. They are not formatted until FlushCurrentText
        // runs.
        var currentText = new StringBuilder();
        // The depths count open tags instead of using booleans. In "<b><b>x</b>y</b>", y stays
        // bold after the inner close because the depth drops from 2 to 1, not to 0.
        var boldDepth = 0;
        var italicDepth = 0;
        var strikeDepth = 0;
        // Set between script, style and title tags. While it is set, plain characters are dropped,
        // but tags are still parsed because the '<' branch is checked first.
        var inScript = false;
        // Routes flushed text to currentTableCell instead of paragraphText. The whitespace branch
        // uses the same flag to pick its target.
        var inTable = false;
        // tableRows collects finished rows until the closing table tag; currentRow collects
        // trimmed cell strings until the closing tr tag.
        var tableRows = new List<List<string>>();
        var currentRow = new List<string>();
        var currentTableCell = new StringBuilder();
        // Holds the formatted text of the current block until a block tag flushes it to the
        // output.
        var paragraphText = new StringBuilder();
        var isFirstBlock = true;
        // Holds the names of open ul and ol tags; only its count is read. The count sets the
        // bullet indent, and while it is above zero, closing p and div tags do not end a block.
        var listStack = new Stack<string>();

        var index = 0;
        while (index < htmlContent.Length)
        {
            // Each pass handles one of five cases: a tag, a character dropped inside script, an
            // entity, a run of whitespace, or an ordinary character.
            if (htmlContent[index] == '<')
            {
                // Found a tag
                index++;
                // A comment starting with "<!--" is skipped up to and including the closing "-->".
                if (index + 2 < htmlContent.Length && htmlContent[index] == '!' && htmlContent[index + 1] == '-' &&
                    htmlContent[index + 2] == '-')
                {
                    // Comment
                    index += 3;
                    while (index + 2 < htmlContent.Length &&
                           !(htmlContent[index] == '-' && htmlContent[index + 1] == '-' &&
                             htmlContent[index + 2] == '>'))
                    {
                        index++;
                    }

                    if (index + 2 < htmlContent.Length)
                    {
                        index += 3;
                    }

                    continue;
                }

                // Other "<!" declarations, such as a doctype, are skipped up to the next '>'.
                if (index < htmlContent.Length && htmlContent[index] == '!')
                {
                    // DOCTYPE or similar
                    while (index < htmlContent.Length && htmlContent[index] != '>')
                    {
                        index++;
                    }

                    if (index < htmlContent.Length)
                    {
                        index++;
                    }

                    continue;
                }

                var isClosingTag = false;
                if (index < htmlContent.Length && htmlContent[index] == '/')
                {
                    isClosingTag = true;
                    index++;
                }

                var tagStart = index;
                // The tag name ends at '>', whitespace or '/'. So "<br/>" yields "br", "<P
                // class=x>" yields "p" after lowercasing, and names compare case-insensitively.
                while (index < htmlContent.Length && htmlContent[index] != '>' && !char.IsWhiteSpace(htmlContent[index]) &&
                       htmlContent[index] != '/')
                {
                    index++;
                }

                var tagName = htmlContent.Substring(tagStart, index - tagStart).ToLowerInvariant();
                var isSelfClosing = false;

                // Skip to closing >
                while (index < htmlContent.Length && htmlContent[index] != '>')
                {
                    if (htmlContent[index] == '/')
                    {
                        isSelfClosing = true;
                    }

                    index++;
                }

                if (index < htmlContent.Length)
                {
                    index++;
                }

                // Handle tags
                if (tagName == "br")
                {
                    FlushCurrentText(ref markdown, ref currentText, boldDepth, italicDepth, strikeDepth, ref inTable, ref currentTableCell, ref paragraphText);
                    if (!inTable)
                    {
                        paragraphText.Append('\n');
                    }
                    else
                    {
                        currentTableCell.Append(' ');
                    }

                    continue;
                }

                if (isClosingTag)
                {
                    switch (tagName)
                    {
                        case "strong":
                        case "b":
                            FlushCurrentText(ref markdown, ref currentText, boldDepth, italicDepth, strikeDepth, ref inTable, ref currentTableCell, ref paragraphText);
                            // The depth is clamped at 0, so a stray closing tag cannot leave a
                            // negative depth that would cancel a later opening tag.
                            boldDepth = Math.Max(0, boldDepth - 1);
                            continue;
                        case "em":
                        case "i":
                            FlushCurrentText(ref markdown, ref currentText, boldDepth, italicDepth, strikeDepth, ref inTable, ref currentTableCell, ref paragraphText);
                            italicDepth = Math.Max(0, italicDepth - 1);
                            continue;
                        case "strike":
                        case "del":
                        case "s":
                            FlushCurrentText(ref markdown, ref currentText, boldDepth, italicDepth, strikeDepth, ref inTable, ref currentTableCell, ref paragraphText);
                            strikeDepth = Math.Max(0, strikeDepth - 1);
                            continue;
                        case "div":
                        case "p":
                            // Inside a list the text stays pending so the closing li writes it as a bullet.
                            if (listStack.Count > 0)
                            {
                                continue;
                            }

                            // Outside a list, a closing p or div writes the pending text as a
                            // block with no prefix.
                            FlushParagraph(ref markdown, ref paragraphText, ref isFirstBlock, ref currentText, boldDepth, italicDepth, strikeDepth, ref inTable, ref currentTableCell, "");
                            continue;
                        case "h1":
                            // The heading prefix is added at the closing tag, when paragraphText
                            // holds only the heading's text. The opening tag has already flushed
                            // any earlier text as its own block.
                            FlushParagraph(ref markdown, ref paragraphText, ref isFirstBlock, ref currentText, boldDepth, italicDepth, strikeDepth, ref inTable, ref currentTableCell, "# ");
                            continue;
                        case "h2":
                            FlushParagraph(ref markdown, ref paragraphText, ref isFirstBlock, ref currentText, boldDepth, italicDepth, strikeDepth, ref inTable, ref currentTableCell, "## ");
                            continue;
                        case "h3":
                            FlushParagraph(ref markdown, ref paragraphText, ref isFirstBlock, ref currentText, boldDepth, italicDepth, strikeDepth, ref inTable, ref currentTableCell, "### ");
                            continue;
                        case "h4":
                            FlushParagraph(ref markdown, ref paragraphText, ref isFirstBlock, ref currentText, boldDepth, italicDepth, strikeDepth, ref inTable, ref currentTableCell, "#### ");
                            continue;
                        case "h5":
                            FlushParagraph(ref markdown, ref paragraphText, ref isFirstBlock, ref currentText, boldDepth, italicDepth, strikeDepth, ref inTable, ref currentTableCell, "##### ");
                            continue;
                        case "h6":
                            FlushParagraph(ref markdown, ref paragraphText, ref isFirstBlock, ref currentText, boldDepth, italicDepth, strikeDepth, ref inTable, ref currentTableCell, "###### ");
                            continue;
                        case "li":
                            // A closing li writes the pending text as a bullet, indented for the
                            // current list depth.
                            FlushListItem(ref markdown, ref paragraphText, ref isFirstBlock, ref currentText, boldDepth, italicDepth, strikeDepth, ref inTable, ref currentTableCell, listStack);
                            continue;
                        case "ul":
                        case "ol":
                            // The pop is guarded so a stray closing list tag does not throw on an
                            // empty stack.
                            if (listStack.Count > 0)
                            {
                                listStack.Pop();
                            }

                            continue;
                        case "td":
                        case "th":
                            // Pending text is flushed into the cell buffer before the cell is
                            // read. The trimmed cell is then stored and the buffer is cleared for
                            // the next cell.
                            FlushCurrentText(ref markdown, ref currentText, boldDepth, italicDepth, strikeDepth, ref inTable, ref currentTableCell, ref paragraphText);
                            currentRow.Add(currentTableCell.ToString().Trim());
                            currentTableCell.Clear();
                            continue;
                        case "tr":
                            // A copy is stored because currentRow is cleared and reused for the
                            // next row.
                            tableRows.Add(new List<string>(currentRow));
                            currentRow.Clear();
                            continue;
                        case "table":
                            // FlushTable writes and clears the rows. inTable is reset afterward so
                            // later text goes to paragraphs again.
                            FlushTable(ref markdown, tableRows, ref isFirstBlock);
                            inTable = false;
                            continue;
                        case "script":
                        case "style":
                        case "title":
                            // The three tags share one flag, so closing any of them ends the
                            // skipping, even if another of them is still open.
                            inScript = false;
                            continue;
                    }
                }
                else if (!isSelfClosing)
                {
                    // Opening tags
                    switch (tagName)
                    {
                        case "strong":
                        case "b":
                            FlushCurrentText(ref markdown, ref currentText, boldDepth, italicDepth, strikeDepth, ref inTable, ref currentTableCell, ref paragraphText);
                            boldDepth++;
                            continue;
                        case "em":
                        case "i":
                            FlushCurrentText(ref markdown, ref currentText, boldDepth, italicDepth, strikeDepth, ref inTable, ref currentTableCell, ref paragraphText);
                            italicDepth++;
                            continue;
                        case "strike":
                        case "del":
                        case "s":
                            FlushCurrentText(ref markdown, ref currentText, boldDepth, italicDepth, strikeDepth, ref inTable, ref currentTableCell, ref paragraphText);
                            strikeDepth++;
                            continue;
                        case "div":
                        case "p":
                            FlushParagraph(ref markdown, ref paragraphText, ref isFirstBlock, ref currentText, boldDepth, italicDepth, strikeDepth, ref inTable, ref currentTableCell, "");
                            continue;
                        case "h1":
                        case "h2":
                        case "h3":
                        case "h4":
                        case "h5":
                        case "h6":
                            // An opening heading flushes earlier text as a plain block. Otherwise
                            // the closing tag's prefix would also cover text that came before the
                            // heading.
                            FlushParagraph(ref markdown, ref paragraphText, ref isFirstBlock, ref currentText, boldDepth, italicDepth, strikeDepth, ref inTable, ref currentTableCell, "");
                            continue;
                        case "ul":
                        case "ol":
                            // A nested list writes the parent item's text first, at the parent's indent.
                            if (listStack.Count > 0)
                            {
                                FlushListItem(ref markdown, ref paragraphText, ref isFirstBlock, ref currentText, boldDepth, italicDepth, strikeDepth, ref inTable, ref currentTableCell, listStack);
                            }

                            // The push comes after the flush, so the parent item is indented for
                            // the outer depth. For example,
                            // "<ul><li>A<ul><li>B</li></ul></li></ul>" gives "- A", a blank line,
                            // then "  - B".
                            listStack.Push(tagName);
                            continue;
                        case "table":
                            // Earlier text is flushed while inTable is still false, so it goes to
                            // the paragraph and not into the first cell.
                            FlushParagraph(ref markdown, ref paragraphText, ref isFirstBlock, ref currentText, boldDepth, italicDepth, strikeDepth, ref inTable, ref currentTableCell, "");
                            inTable = true;
                            // Rows left over from an unclosed earlier table are discarded here.
                            tableRows.Clear();
                            continue;
                        case "tr":
                            // Clearing on open drops any partial row, so only cells between this
                            // tr and its closing tag make up the row.
                            currentRow.Clear();
                            continue;
                        case "td":
                        case "th":
                            // Whitespace or text between cells is discarded before the new cell
                            // starts.
                            currentTableCell.Clear();
                            continue;
                        case "script":
                        case "style":
                        case "title":
                            inScript = true;
                            continue;
                    }
                }
            }
            else if (inScript)
            {
                // Inside script, style or title, each non-tag character is skipped one at a time.
                index++;
            }
            else if (htmlContent[index] == '&')
            {
                // HTML entity
                var entityStart = index + 1;
                var entityEnd = entityStart;
                // The entity name is read for at most 12 characters and stops at ';' or '<'. For
                // example, "&amp;" gives "amp", which decodes to "&". When no ';' is found in
                // range, as in "AT&T is", only '&' is appended and the scan resumes at the next
                // character.
                while (entityEnd < htmlContent.Length && entityEnd - entityStart < 12 && htmlContent[entityEnd] != ';' &&
                       htmlContent[entityEnd] != '<')
                {
                    entityEnd++;
                }

                if (entityEnd < htmlContent.Length && htmlContent[entityEnd] == ';')
                {
                    var entity = htmlContent.Substring(entityStart, entityEnd - entityStart);
                    var decoded = DecodeHtmlEntity(entity);
                    // Decoded text goes straight into currentText, so "&lt;b&gt;" yields a literal
                    // "<b>" and not a tag.
                    currentText.Append(decoded);
                    index = entityEnd + 1;
                }
                else
                {
                    currentText.Append('&');
                    index++;
                }
            }
            else if (char.IsWhiteSpace(htmlContent[index]))
            {
                // Collapse whitespace
                while (index < htmlContent.Length && char.IsWhiteSpace(htmlContent[index]))
                {
                    index++;
                }

                var targetBuilder = inTable ? currentTableCell : paragraphText;
                // A space is added only if the pending text does not already end with one. Right
                // after a flush, when currentText is empty, the target buffer's last character is
                // checked instead. So "<b>a</b> b" keeps one space, and leading whitespace in an
                // empty block adds nothing.
                if (currentText.Length > 0 && currentText[currentText.Length - 1] != ' ')
                {
                    currentText.Append(' ');
                }
                else if (currentText.Length == 0 && targetBuilder.Length > 0 && targetBuilder[targetBuilder.Length - 1] != ' ')
                {
                    currentText.Append(' ');
                }
            }
            else
            {
                // Ordinary characters are appended unchanged and formatted only when flushed.
                currentText.Append(htmlContent[index]);
                index++;
            }
        }

        // Flush remaining content
        FlushParagraph(ref markdown, ref paragraphText, ref isFirstBlock, ref currentText, boldDepth, italicDepth, strikeDepth, ref inTable, ref currentTableCell, "");

        return markdown.ToString().TrimEnd();
    }

    /// <summary>
    /// Takes the entity name without '&amp;' and ';'. "#x41" reads hex 41 (65) and "#65" reads
    /// decimal 65, and both return "A". If the hex parse fails, the decimal parse of "x…" also
    /// fails, so the original "&amp;#x…;" text is returned. ConvertFromUtf32 throws for negative
    /// values, surrogate values or values above 0x10FFFF; that aborts the whole conversion, which
    /// ConvertToMarkdownAsync turns into null.
    /// </summary>
    private static string DecodeHtmlEntity(string entity)
    {
        // Numeric entity
        if (entity.StartsWith('#'))
        {
            if (entity.Length > 1 && (entity[1] == 'x' || entity[1] == 'X'))
            {
                // Hex entity (&#xHHHH;)
                if (int.TryParse(entity.AsSpan(2), System.Globalization.NumberStyles.HexNumber, null, out var hexChar))
                {
                    return char.ConvertFromUtf32(hexChar);
                }
            }

            // Decimal entity (&#DDDD;)
            if (int.TryParse(entity.AsSpan(1), out var decChar))
            {
                return char.ConvertFromUtf32(decChar);
            }

            return "&" + entity + ";";
        }

        // Named entity
        return entity switch
        {
            "amp" => "&",
            "lt" => "<",
            "gt" => ">",
            "quot" => "\"",
            "apos" => "'",
            "nbsp" => "\u00A0",
            "ndash" => "–",
            "mdash" => "—",
            "lsquo" => "‘",
            "rsquo" => "’",
            "ldquo" => "“",
            "rdquo" => "”",
            "bull" => "•",
            "hellip" => "…",
            "copy" => "©",
            "reg" => "®",
            "trade" => "™",
            _ => "&" + entity + ";"
        };
    }

    /// <summary>
    /// Moves pending text to the paragraph or cell buffer. The depths at the moment of the call
    /// decide its formatting, so the whole segment is formatted alike. Empty pending text returns
    /// early, so no empty formatting markers are produced.
    /// </summary>
    private static void FlushCurrentText(ref StringBuilder markdown, ref StringBuilder currentText, int boldDepth, int italicDepth,
        int strikeDepth, ref bool inTable, ref StringBuilder currentTableCell, ref StringBuilder paragraphText)
    {
        var text = currentText.ToString();
        currentText.Clear();

        if (text.Length == 0)
        {
            return;
        }

        // Apply formatting based on depth
        text = TextConversionService.FormatText(text, boldDepth > 0, italicDepth > 0, strikeDepth > 0);

        // The target is chosen by inTable, matching the buffer the whitespace branch checks for a
        // trailing space.
        if (inTable)
        {
            currentTableCell.Append(text);
        }
        else
        {
            paragraphText.Append(text);
        }
    }

    /// <summary>
    /// Flushes pending text first so the block includes it, then trims the block. Edge spaces and
    /// br newlines at either end are removed, while inner newlines stay. The prefix is written only
    /// for a non-blank block, so an empty heading produces nothing.
    /// </summary>
    private static void FlushParagraph(ref StringBuilder markdown, ref StringBuilder paragraphText, ref bool isFirstBlock,
        ref StringBuilder currentText, int boldDepth, int italicDepth, int strikeDepth, ref bool inTable,
        ref StringBuilder currentTableCell, string prefix = "")
    {
        FlushCurrentText(ref markdown, ref currentText, boldDepth, italicDepth, strikeDepth, ref inTable, ref currentTableCell, ref paragraphText);

        var text = paragraphText.ToString().Trim();
        paragraphText.Clear();

        if (!string.IsNullOrWhiteSpace(text))
        {
            if (!isFirstBlock)
            {
                markdown.Append('\n');
            }

            markdown.Append(prefix).Append(text).Append('\n');
            isFirstBlock = false;
        }
    }

    /// <summary>
    /// Works like FlushParagraph but writes a bullet. The indent is (open lists - 1) * 2 spaces:
    /// one open list gives "- x" and three give "    - x". Math.Max gives no indent for an li
    /// outside any list.
    /// </summary>
    private static void FlushListItem(ref StringBuilder markdown, ref StringBuilder paragraphText, ref bool isFirstBlock,
        ref StringBuilder currentText, int boldDepth, int italicDepth, int strikeDepth, ref bool inTable, ref StringBuilder currentTableCell,
        Stack<string> listStack)
    {
        FlushCurrentText(ref markdown, ref currentText, boldDepth, italicDepth, strikeDepth, ref inTable, ref currentTableCell, ref paragraphText);

        var text = paragraphText.ToString().Trim();
        paragraphText.Clear();

        if (!string.IsNullOrWhiteSpace(text))
        {
            if (!isFirstBlock)
            {
                markdown.Append('\n');
            }

            var indent = new string(' ', Math.Max(0, listStack.Count - 1) * 2);
            markdown.Append(indent).Append("- ").Append(text).Append('\n');
            isFirstBlock = false;
        }
    }

    /// <summary>
    /// With no rows, nothing is written and isFirstBlock is unchanged. Otherwise the first row is
    /// the header and the separator has one "---" per header cell. Data rows are written with their
    /// own cell counts. The rows are then cleared for the next table.
    /// </summary>
    private static void FlushTable(ref StringBuilder markdown, List<List<string>> tableRows, ref bool isFirstBlock)
    {
        if (tableRows.Count == 0)
        {
            return;
        }

        if (!isFirstBlock)
        {
            markdown.Append('\n');
        }

        // Header row
        var firstRow = tableRows[0];
        markdown.Append("| ").Append(string.Join(" | ", firstRow)).Append(" |\n");

        // Separator
        markdown.Append('|').Append(string.Join("|", firstRow.Select(_ => "---"))).Append("|\n");

        // Data rows
        for (var i = 1; i < tableRows.Count; i++)
        {
            markdown.Append("| ").Append(string.Join(" | ", tableRows[i])).Append(" |\n");
        }

        isFirstBlock = false;
        tableRows.Clear();
    }
}
