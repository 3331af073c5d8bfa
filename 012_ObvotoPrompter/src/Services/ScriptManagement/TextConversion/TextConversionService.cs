using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Services.ScriptManagement.TextConversion;

/// <summary>
/// Dispatches file conversion to the appropriate format-specific converter based on file extension.
/// </summary>
/// <remarks>
/// <para>
/// This service acts as a router, delegating to specialized converters (DOCX, RTF, HTML, ODT)
/// based on the input file's extension. Each converter handles its format's specific parsing.
/// </para>
/// </remarks>
internal class TextConversionService(
        IDocxConversionService docxConversionService,
        IRtfConversionService rtfConversionService,
        IHtmlConversionService htmlConversionService,
        IOdtConversionService odtConversionService,
        ILogger<TextConversionService> logger)
    : ITextConversionService
{
    // === Static Methods ===

    /// <summary>
    /// Gets the file extensions supported by this service.
    /// </summary>
    /// <remarks>
    /// This is a pure function with no side effects or service dependencies.
    /// </remarks>
    /// <returns>An array of supported extensions including the leading dot (e.g., [".docx", ".rtf", ".html", ".htm", ".odt"]).</returns>
    public static IReadOnlyList<string> GetSupportedExtensions()
    {
        // This returns the shared static array itself. A caller that casts the result back to an
        // array could change the extension list for every instance.
        return SupportedExtensions;
    }

    /// <summary>
    /// Gets the glob patterns for convertible files suitable for directory enumeration.
    /// </summary>
    /// <remarks>
    /// This is a pure function with no side effects or service dependencies.
    /// </remarks>
    /// <returns>An array of glob patterns (e.g., ["*.docx", "*.rtf", "*.html", "*.htm", "*.odt"]).</returns>
    public static IReadOnlyList<string> GetConvertiblePatterns()
    {
        // Each call builds a new array, for example ".rtf" becomes "*.rtf". The patterns keep the
        // same order as SupportedExtensions.
        return SupportedExtensions.Select(ext => "*" + ext).ToArray();
    }

    /// <summary>
    /// Wraps text in the markdown markers for bold, italic and strikethrough, for every converter.
    /// </summary>
    internal static string FormatText(string text, bool isBold, bool isItalic, bool isStrike)
    {
        if (!isBold && !isItalic && !isStrike)
        {
            return text;
        }

        // Extract leading and trailing whitespace to keep it outside markdown formatting
        var trimmedText = text.Trim();
        // A whitespace-only run is returned unchanged, so spacing between formatted runs survives
        // and no empty pair such as "****" is written.
        if (string.IsNullOrEmpty(trimmedText))
        {
            return text;
        }

        // For "  hi " leadingWhitespace is 2 and trailingWhitespace is 1, so bold gives "  **hi**
        // " with the markers touching the words.
        var leadingWhitespace = text.Length - text.TrimStart().Length;
        var trailingWhitespace = text.Length - text.TrimEnd().Length;
        var leadingSpace = text.Substring(0, leadingWhitespace);
        var trailingSpace = text.Substring(text.Length - trailingWhitespace);

        // Apply formatting to the trimmed text, then add back the whitespace
        var result = trimmedText;
        // Strike is wrapped first so bold or italic markers end up outermost, e.g. "***~~x~~***".
        if (isStrike)
        {
            result = $"~~{result}~~";
        }

        if (isBold && isItalic)
        {
            result = $"***{result}***";
        }
        else if (isBold)
        {
            result = $"**{result}**";
        }
        else if (isItalic)
        {
            result = $"*{result}*";
        }

        return leadingSpace + result + trailingSpace;
    }

    /// <summary>
    /// Determines whether the specified file is supported for conversion.
    /// </summary>
    /// <remarks>
    /// This is a pure function that analyzes only the file extension. It does not access
    /// the file system or delegate to converter instances.
    /// </remarks>
    /// <param name="filePath">The absolute or relative path to the file.</param>
    /// <returns>
    /// <c>true</c> if the file has a supported extension; otherwise, <c>false</c>.
    /// </returns>
    public static bool IsSupported(string filePath)
    {
        var extension = Path.GetExtension(filePath);
        // The comparison ignores case to agree with the lowercasing in ConvertToMarkdownAsync. A
        // path with no extension yields an empty string, which matches no entry and returns false.
        return Array.Exists(SupportedExtensions, ext =>
            ext.Equals(extension, StringComparison.OrdinalIgnoreCase));
    }

    // === ITextConversionService Implementation ===

    /// <inheritdoc/>
    IReadOnlyList<string> ITextConversionService.GetSupportedExtensions() => GetSupportedExtensions();

    /// <inheritdoc/>
    IReadOnlyList<string> ITextConversionService.GetConvertiblePatterns() => GetConvertiblePatterns();

    /// <inheritdoc/>
    bool ITextConversionService.IsSupported(string filePath) => IsSupported(filePath);

    /// <summary>
    /// Converts a file to Markdown format by dispatching to the appropriate converter.
    /// </summary>
    /// <param name="filePath">The path to the file to convert (.docx, .rtf, .html, .htm, or .odt).</param>
    /// <returns>The converted Markdown content, or null if conversion fails.</returns>
    public Task<string?> ConvertToMarkdownAsync(string filePath)
    {
        var extension = Path.GetExtension(filePath);

        // Matching is case-insensitive, so "Notes.DOCX" routes to the Word converter. Any
        // extension added to SupportedExtensions also needs an arm here, or IsSupported reports
        // true while conversion falls through to the null result.
        return extension.ToLowerInvariant() switch
        {
            ".docx" => docxConversionService.ConvertToMarkdownAsync(filePath),
            ".rtf" => rtfConversionService.ConvertToMarkdownAsync(filePath),
            ".html" or ".htm" => htmlConversionService.ConvertToMarkdownAsync(filePath),
            ".odt" => odtConversionService.ConvertToMarkdownAsync(filePath),
            _ => LogUnsupportedAndReturnNull(filePath, extension)
        };
    }

    /// <summary>
    /// Logs an error for unsupported file extension and returns null.
    /// </summary>
    /// <param name="filePath">The file path.</param>
    /// <param name="extension">The unsupported extension.</param>
    /// <returns>A task containing null.</returns>
    private Task<string?> LogUnsupportedAndReturnNull(string filePath, string extension)
    {
        // An unsupported extension is logged and turned into a null result instead of an
        // exception, so callers handle it like any other failed conversion.
        logger.LogError("No conversion service available for file extension '{Extension}': {FilePath}",
            extension, filePath);
        // The result is an already-completed task, so the method stays synchronous while matching
        // the converters' asynchronous signature.
        return Task.FromResult<string?>(null);
    }

    // === Supported Extensions ===

    /// <summary>
    /// Supported file extensions (with leading dot).
    /// </summary>
    private static readonly string[] SupportedExtensions = [".docx", ".rtf", ".html", ".htm", ".odt"];

} // class
