namespace Obvoto.Prompter.Services.ScriptManagement.TextConversion;

/// <summary>
/// Orchestrates text file conversions from various formats to markdown.
/// Routes conversion requests to appropriate format-specific services.
/// </summary>
internal interface ITextConversionService
{
    /// <summary>
    /// Converts a text file to markdown format.
    /// </summary>
    /// <param name="filePath">The absolute path to the source file.</param>
    /// <returns>The converted markdown text content.</returns>
    Task<string> ConvertToMarkdownAsync(string filePath);

    /// <summary>
    /// Gets the list of file extensions supported for conversion.
    /// </summary>
    /// <returns>An array of supported extensions with dot prefix.</returns>
    IReadOnlyList<string> GetSupportedExtensions();

    /// <summary>
    /// Gets the file-dialog patterns for the formats that convert on import.
    /// </summary>
    /// <returns>An array of file patterns with wildcard prefix.</returns>
    IReadOnlyList<string> GetConvertiblePatterns();

    /// <summary>
    /// Checks if a given file format is supported for conversion.
    /// </summary>
    /// <param name="filePath">The path or filename to check.</param>
    /// <returns>True if the file format is supported; otherwise false.</returns>
    bool IsSupported(string filePath);
}
