namespace Obvoto.Prompter.Services.ScriptManagement.TextConversion;

/// <summary>
/// Converts DOCX (Microsoft Word) files to markdown.
/// </summary>
internal interface IDocxConversionService
{
    /// <summary>
    /// Converts a DOCX file to markdown format.
    /// </summary>
    /// <param name="docxFilePath">The absolute path to the DOCX file.</param>
    /// <returns>The markdown-formatted text content.</returns>
    Task<string> ConvertToMarkdownAsync(string docxFilePath);
}
