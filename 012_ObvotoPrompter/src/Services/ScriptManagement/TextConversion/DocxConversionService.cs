/*
 * Turns a Word .docx file into markdown text. ConvertToMarkdownAsync checks the path, then runs
 * ConvertDocument on the thread pool; any exception there is logged and becomes null.
 * ConvertDocument opens the package read-only and walks the top-level body elements. It sends
 * paragraphs to ConvertParagraph and tables to ConvertTable, and joins their non-blank results
 * with a blank line between blocks. ConvertParagraph joins run text passed through FormatText,
 * which hands bold, italic and strike flags to the shared TextConversionService formatter, then
 * adds heading hashes or a list bullet.
 */
using System.Text;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Services.ScriptManagement.TextConversion;

/// <summary>
///     Converts Word (.docx) documents to markdown using OpenXML
/// </summary>
internal class DocxConversionService(ILogger<DocxConversionService> logger) : IDocxConversionService
{
    #region IDocxConversionService Members

    /// <inheritdoc />
    public async Task<string?> ConvertToMarkdownAsync(string docxFilePath)
    {
        // Three cases return null with a warning: a blank path, a missing file and a wrong
        // extension. This is the same result as a failed conversion, so the return value alone
        // does not say which one happened.
        if (string.IsNullOrWhiteSpace(docxFilePath))
        {
            logger.LogWarning("Document path is null or empty");
            return null;
        }

        if (!File.Exists(docxFilePath))
        {
            logger.LogWarning("Document file not found: {FilePath}", docxFilePath);
            return null;
        }

        if (!docxFilePath.EndsWith(".docx", StringComparison.OrdinalIgnoreCase))
        {
            logger.LogWarning("File is not a .docx file: {FilePath}", docxFilePath);
            return null;
        }

        try
        {
            // The OpenXML parsing is synchronous, so it runs off the calling thread. Exceptions
            // thrown inside it surface at this await and are caught below.
            return await Task.Run(() => ConvertDocument(docxFilePath));
        }
        catch (Exception ex)
        {
            logger.LogError(ex, "Failed to convert document: {FilePath}", docxFilePath);
            return null;
        }
    }

    #endregion

    /// <summary>
    ///     Performs the actual document conversion
    /// </summary>
    private string ConvertDocument(string docxFilePath)
    {
        // The false argument opens the package read-only; the using disposes it when the method
        // returns.
        using var docxDocument = WordprocessingDocument.Open(docxFilePath, false);
        var body = docxDocument.MainDocumentPart?.Document?.Body;

        // A package without a main part, document or body gives an empty string, not the null used
        // for the failures in ConvertToMarkdownAsync.
        if (body == null)
        {
            logger.LogWarning("Document body is null: {FilePath}", docxFilePath);
            return string.Empty;
        }

        var markdown = new StringBuilder();
        // isFirstBlock keeps the separator newline off the first block, so two blocks come out as
        // "A\n\nB\n" before the final trim.
        var isFirstBlock = true;

        // Only direct children of the body are visited; any element that is neither a Paragraph
        // nor a Table matches no branch and is skipped.
        foreach (var element in body.Elements())
        {
            if (element is Paragraph paragraph)
            {
                var text = ConvertParagraph(paragraph);
                if (!string.IsNullOrWhiteSpace(text))
                {
                    if (!isFirstBlock)
                    {
                        markdown.Append('\n');
                    }

                    markdown.Append(text).Append('\n');
                    isFirstBlock = false;
                }
            }
            else if (element is Table table)
            {
                var tableMarkdown = ConvertTable(table);
                if (!string.IsNullOrWhiteSpace(tableMarkdown))
                {
                    if (!isFirstBlock)
                    {
                        markdown.Append('\n');
                    }

                    markdown.Append(tableMarkdown).Append('\n');
                    isFirstBlock = false;
                }
            }
        }

        // TrimEnd drops the newline left after the last block.
        return markdown.ToString().TrimEnd();
    }

    /// <summary>
    ///     Converts a paragraph to markdown text, preserving heading structure
    /// </summary>
    private string ConvertParagraph(Paragraph paragraph)
    {
        var sb = new StringBuilder();
        var isList = false;
        var listLevel = 0;

        // Any numbering properties make the paragraph a list item; the nesting level comes from
        // the level reference and is 0 when that is absent.
        var numberingProperties = paragraph.ParagraphProperties?.NumberingProperties;
        if (numberingProperties != null)
        {
            isList = true;
            listLevel = numberingProperties.NumberingLevelReference?.Val?.Value ?? 0;
        }

        // Process runs
        foreach (var run in paragraph.Elements<Run>())
        {
            var text = run.InnerText;
            // Empty runs are skipped so the formatter is never called with empty text.
            if (string.IsNullOrEmpty(text))
            {
                continue;
            }

            var runProperties = run.RunProperties;
            var formattedText = FormatText(text, runProperties);
            sb.Append(formattedText);
        }

        // The text is trimmed before the style checks. A whitespace-only paragraph returns empty,
        // and ConvertDocument then skips it.
        var result = sb.ToString().Trim();
        if (string.IsNullOrWhiteSpace(result))
        {
            return string.Empty;
        }

        // Check for heading styles
        var paragraphStyle = paragraph.ParagraphProperties?.ParagraphStyleId?.Val?.Value;
        // The heading check comes before the list check, so a numbered heading is written as a
        // heading, with no bullet.
        if (!string.IsNullOrEmpty(paragraphStyle) && paragraphStyle.StartsWith("Heading", StringComparison.OrdinalIgnoreCase))
        {
            // "Heading2" becomes "2" and gives "## text", and "Heading9" is capped at six hashes.
            // A style such as "HeadingTitle" does not parse and falls through to "# ".
            if (int.TryParse(paragraphStyle.Replace("Heading", ""), out var headingLevel))
            {
                // Word Heading1 = # (level 1), Heading2 = ## (level 2), etc.
                return new string('#', Math.Min(headingLevel, 6)) + " " + result;
            }

            // Default to # for unparseable heading styles
            return "# " + result;
        }

        if (isList)
        {
            // The indent is two spaces per numbering level: level 0 gives "- item" and level 2
            // gives "    - item".
            var indent = new string(' ', listLevel * 2);
            return $"{indent}- {result}";
        }

        return result;
    }

    /// <summary>
    ///     Formats text based on run properties (bold, italic, strikethrough)
    /// </summary>
    private static string FormatText(string text, RunProperties? properties)
    {
        if (properties == null)
        {
            return text;
        }

        // A Bold or Italic element with no value means on, and an explicit false value turns it
        // off. Strike counts whenever the element is present, whatever its value.
        var isBold = properties.Bold != null && (properties.Bold.Val == null || properties.Bold.Val.Value);
        var isItalic = properties.Italic != null && (properties.Italic.Val == null || properties.Italic.Val.Value);
        var isStrike = properties.Strike != null;

        return TextConversionService.FormatText(text, isBold, isItalic, isStrike);
    }

    /// <summary>
    ///     Converts a table to markdown table format
    /// </summary>
    private static string ConvertTable(Table table)
    {
        var markdown = new StringBuilder();
        var rows = table.Elements<TableRow>().ToList();
        if (rows.Count == 0)
        {
            return string.Empty;
        }

        // The first row becomes the header. Each cell's InnerText is taken whole, so run
        // formatting inside cells is not applied and separate paragraphs in a cell run together.
        var firstRowCells = rows.First().Elements<TableCell>().Select(cell => cell.InnerText.Trim()).ToList();
        // If the first row has no cells, the whole table is dropped, including its later rows.
        if (firstRowCells.Count == 0)
        {
            return string.Empty;
        }

        // Header row
        markdown.Append("| ").Append(string.Join(" | ", firstRowCells)).Append(" |\n");

        // Separator row
        markdown.Append('|').Append(string.Join("|", firstRowCells.Select(_ => "---"))).Append("|\n");

        // Data rows
        foreach (var row in rows.Skip(1))
        {
            // Data rows are written with however many cells they have; they are not padded or cut
            // to the header's column count.
            var cells = row.Elements<TableCell>().Select(cell => cell.InnerText.Trim()).ToList();
            markdown.Append("| ").Append(string.Join(" | ", cells)).Append(" |\n");
        }

        return markdown.ToString();
    }
}
