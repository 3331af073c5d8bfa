namespace Obvoto.Prompter.Services.ScriptManagement.TextConversion;

/// <summary>
/// Converts an HTML document to markdown.
/// </summary>
internal interface IHtmlConversionService
{
    /// <summary>
    /// Converts an HTML file to markdown format.
    /// </summary>
    /// <param name="htmlFilePath">The absolute path to the HTML/HTM file.</param>
    /// <returns>The markdown-formatted text content.</returns>
    Task<string> ConvertToMarkdownAsync(string htmlFilePath);
}
