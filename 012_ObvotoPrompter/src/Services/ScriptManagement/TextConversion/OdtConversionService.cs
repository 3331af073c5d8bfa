/*
 * Converts an OpenDocument text file to markdown. It opens the file as a zip archive, loads
 * content.xml and reads the office:text body. It first collects the names of automatic styles
 * whose text properties set bold, italic or line-through. It then walks the top-level paragraphs,
 * headings and lists, formatting spans whose style name is in those sets. The local functions
 * share the markdown builder and isFirstBlock through the closure, so every block gets the same
 * blank-line separation. Validation failures and exceptions give null, while a package without
 * content.xml or a text body gives an empty string.
 */
using System.IO.Compression;
using System.Text;
using System.Xml.Linq;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Services.ScriptManagement.TextConversion;

/// <summary>
///     Converts ODT (OpenDocument Text) documents to markdown
/// </summary>
internal class OdtConversionService(ILogger<OdtConversionService> logger) : IOdtConversionService
{
    #region IOdtConversionService Members

    /// <inheritdoc />
    public async Task<string?> ConvertToMarkdownAsync(string odtFilePath)
    {
        // A blank path, a missing file or a wrong extension each return null with a warning,
        // matching the result of a failed conversion.
        if (string.IsNullOrWhiteSpace(odtFilePath))
        {
            logger.LogWarning("Document path is null or empty");
            return null;
        }

        if (!File.Exists(odtFilePath))
        {
            logger.LogWarning("Document file not found: {FilePath}", odtFilePath);
            return null;
        }

        if (!odtFilePath.EndsWith(".odt", StringComparison.OrdinalIgnoreCase))
        {
            logger.LogWarning("File is not a .odt file: {FilePath}", odtFilePath);
            return null;
        }

        try
        {
            // The zip and XML work is synchronous, so it runs off the caller's thread; exceptions
            // from a corrupt archive or bad XML are caught below.
            return await Task.Run(() => ConvertOdtDocument(odtFilePath));
        }
        catch (Exception ex)
        {
            logger.LogError(ex, "Failed to convert ODT document: {FilePath}", odtFilePath);
            return null;
        }
    }

    #endregion

    private string ConvertOdtDocument(string odtFilePath)
    {
        XDocument contentXml;
        // The XDocument is fully loaded inside the using, so the archive is closed before any
        // processing starts.
        using (var archive = ZipFile.OpenRead(odtFilePath))
        {
            var contentEntry = archive.GetEntry("content.xml");
            if (contentEntry == null)
            {
                logger.LogWarning("ODT file does not contain content.xml: {FilePath}", odtFilePath);
                return string.Empty;
            }

            using var stream = contentEntry.Open();
            contentXml = XDocument.Load(stream);
        }

        // Element and attribute names below are qualified with these ODF namespace URIs; an
        // unqualified name would match nothing.
        var textNs = (XNamespace)"urn:oasis:names:tc:opendocument:xmlns:text:1.0";
        var styleNs = (XNamespace)"urn:oasis:names:tc:opendocument:xmlns:style:1.0";
        var foNs = (XNamespace)"urn:oasis:names:tc:opendocument:xmlns:xsl-fo-compatible:1.0";
        XNamespace officeNs = "urn:oasis:names:tc:opendocument:xmlns:office:1.0";

        // Build style maps for bold, italic, strikethrough
        var boldStyles = new HashSet<string>(StringComparer.Ordinal);
        var italicStyles = new HashSet<string>(StringComparer.Ordinal);
        var strikeStyles = new HashSet<string>(StringComparer.Ordinal);

        // Only the automatic-styles section of content.xml is read, so style names defined
        // anywhere else are never found in these sets.
        var autoStyles = contentXml.Descendants(officeNs + "automatic-styles").FirstOrDefault();
        if (autoStyles != null)
        {
            foreach (var style in autoStyles.Elements(styleNs + "style"))
            {
                var styleName = style.Attribute(styleNs + "name")?.Value;
                if (styleName == null)
                {
                    continue;
                }

                var textProps = style.Element(styleNs + "text-properties");
                if (textProps == null)
                {
                    continue;
                }

                // The comparisons are exact strings. A font-weight of "bold" counts, but a numeric
                // weight such as "700" does not, and font-style must be "italic". Any line-through
                // style other than "none", such as "solid", counts as strikethrough.
                if (textProps.Attribute(foNs + "font-weight")?.Value == "bold")
                {
                    boldStyles.Add(styleName);
                }

                if (textProps.Attribute(foNs + "font-style")?.Value == "italic")
                {
                    italicStyles.Add(styleName);
                }

                var lineThrough = textProps.Attribute(styleNs + "text-line-through-style")?.Value;
                if (lineThrough != null && lineThrough != "none")
                {
                    strikeStyles.Add(styleName);
                }
            }
        }

        var body = contentXml.Descendants(officeNs + "body").FirstOrDefault();
        // Takes the first office:body in the document and its direct office:text child.
        var textElement = body?.Element(officeNs + "text");

        if (textElement == null)
        {
            logger.LogWarning("ODT document has no text body: {FilePath}", odtFilePath);
            return string.Empty;
        }

        var markdown = new StringBuilder();
        var isFirstBlock = true;

        // Skips blank text. Every block after the first is preceded by a newline, which leaves one
        // blank line between blocks.
        void AppendBlock(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return;
            }

            if (!isFirstBlock)
            {
                markdown.Append('\n');
            }

            markdown.Append(text).Append('\n');
            isFirstBlock = false;
        }

        // Recursively gathers the text under a span. A line-break gives '\n', a tab gives '\t' and
        // each text:s element gives one space. Any other element is recursed into, so its text is
        // kept, but it gets no formatting of its own.
        string ExtractSpanPlainText(XElement element)
        {
            var sb = new StringBuilder();
            foreach (var node in element.Nodes())
            {
                if (node is XText textNode)
                {
                    sb.Append(textNode.Value);
                }
                else if (node is XElement childElement)
                {
                    if (childElement.Name == textNs + "line-break")
                    {
                        sb.Append('\n');
                    }
                    else if (childElement.Name == textNs + "tab")
                    {
                        sb.Append('\t');
                    }
                    else if (childElement.Name == textNs + "s")
                    {
                        sb.Append(' ');
                    }
                    else
                    {
                        sb.Append(ExtractSpanPlainText(childElement));
                    }
                }
            }

            return sb.ToString();
        }

        string ExtractSpanText(XElement span)
        {
            // Only the outer span's style name is looked up; it is matched exactly against the
            // sets built above.
            var styleName = span.Attribute(textNs + "style-name")?.Value ?? string.Empty;
            // The text of nested elements is joined, so a nested span's own style is not applied
            // separately.
            var text = ExtractSpanPlainText(span);
            var isBold = boldStyles.Contains(styleName);
            var isItalic = italicStyles.Contains(styleName);
            var isStrike = strikeStyles.Contains(styleName);

            return TextConversionService.FormatText(text, isBold, isItalic, isStrike);
        }

        // Formats the direct span children of a paragraph or heading. Any other element adds its
        // whole Value, with no line-break or tab mapping and no formatting. The result is trimmed
        // so spaces at the edges do not reach the markdown.
        string ExtractElementText(XElement element)
        {
            var sb = new StringBuilder();
            foreach (var node in element.Nodes())
            {
                if (node is XText textNode)
                {
                    sb.Append(textNode.Value);
                }
                else if (node is XElement childElement)
                {
                    if (childElement.Name == textNs + "span")
                    {
                        sb.Append(ExtractSpanText(childElement));
                    }
                    else if (childElement.Name == textNs + "line-break")
                    {
                        sb.Append('\n');
                    }
                    else if (childElement.Name == textNs + "tab")
                    {
                        sb.Append('\t');
                    }
                    else if (childElement.Name == textNs + "s")
                    {
                        sb.Append(' ');
                    }
                    else
                    {
                        sb.Append(childElement.Value);
                    }
                }
            }

            return sb.ToString().Trim();
        }

        // Walks the list-item children, reading only paragraphs and nested lists from each. Each
        // paragraph becomes a bullet indented two spaces per depth: depth 0 gives "- a" and a
        // nested list gives "  - b". Each nested list recurses one level deeper.
        void ProcessList(XElement listElement, int depth)
        {
            foreach (var item in listElement.Elements(textNs + "list-item"))
            {
                foreach (var child in item.Elements())
                {
                    // Several paragraphs in one list item each become their own bullet at the same
                    // depth.
                    if (child.Name == textNs + "p")
                    {
                        var text = ExtractElementText(child);
                        if (!string.IsNullOrWhiteSpace(text))
                        {
                            var indent = new string(' ', depth * 2);
                            if (!isFirstBlock)
                            {
                                markdown.Append('\n');
                            }

                            markdown.Append(indent).Append("- ").Append(text).Append('\n');
                            isFirstBlock = false;
                        }
                    }
                    else if (child.Name == textNs + "list")
                    {
                        ProcessList(child, depth + 1);
                    }
                }
            }
        }

        // Only direct p, h and list children of the body are handled; other elements, such as
        // tables, are skipped.
        foreach (var element in textElement.Elements())
        {
            if (element.Name == textNs + "p")
            {
                AppendBlock(ExtractElementText(element));
            }
            else if (element.Name == textNs + "h")
            {
                // An outline level of "3" gives "### text". A missing or non-numeric level gives
                // 1, and levels above 6 are capped at 6.
                var outlineLevel = element.Attribute(textNs + "outline-level")?.Value;
                var headingLevel = 1;
                if (outlineLevel != null && int.TryParse(outlineLevel, out var parsedLevel))
                {
                    headingLevel = Math.Min(parsedLevel, 6);
                }

                var text = ExtractElementText(element);
                // The blank check runs before the hashes are added, because AppendBlock would not
                // treat "# " as blank.
                if (!string.IsNullOrWhiteSpace(text))
                {
                    AppendBlock(new string('#', headingLevel) + " " + text);
                }
            }
            else if (element.Name == textNs + "list")
            {
                ProcessList(element, 0);
            }
        }

        // TrimEnd removes the newline left after the last block.
        return markdown.ToString().TrimEnd();
    }
}
