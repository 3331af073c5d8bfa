namespace Obvoto.Prompter.Services.ScriptManagement.TextConversion;

/// <summary>
/// Converts an RTF file to markdown.
/// </summary>
internal interface IRtfConversionService
{
    /// <summary>
    /// Converts an RTF file to markdown format.
    /// </summary>
    /// <param name="rtfFilePath">The absolute path to the RTF file.</param>
    /// <returns>The markdown-formatted text content.</returns>
    Task<string> ConvertToMarkdownAsync(string rtfFilePath);
}
