/*
 * Constants for script file extensions, each lowercase with a leading dot, and with two spellings
 * accepted for HTML.
 */
namespace Obvoto.Prompter.Datatypes;

internal static class ScriptFileExtensions
{
    public const string Markdown = ".md";
    public const string Text = ".txt";
    public const string Word = ".docx";
    public const string RichText = ".rtf";
    public const string Html = ".html";
    public const string HtmlAlternate = ".htm";
    public const string OpenDocument = ".odt";

}
