namespace Obvoto.Prompter.Services.ScriptManagement.TextConversion;

/// <summary>
/// Converts OpenDocument Text (.odt) files to markdown.
/// </summary>
internal interface IOdtConversionService
{
    /// <summary>
    /// Converts an ODT file to markdown format.
    /// </summary>
    /// <param name="odtFilePath">The absolute path to the ODT file.</param>
    /// <returns>The markdown-formatted text content.</returns>
    Task<string> ConvertToMarkdownAsync(string odtFilePath);
}
