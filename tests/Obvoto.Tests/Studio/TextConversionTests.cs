/*
 * Each test hands files written into its own temporary folder to one TextConversionService, built
 * from the four format converters. It then compares the whole markdown string returned or checks
 * for null. Write stores plain text, while WriteDocx builds a minimal Word package with the Open
 * XML SDK. Dispose removes the folder and everything the test wrote.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Microsoft.Extensions.Logging.Abstractions;
using Obvoto.Prompter.Services.ScriptManagement.TextConversion;
using Xunit;

namespace Obvoto.Tests.Studio;

// An imported RTF, HTML or Word file becomes a markdown script, its lists, tables and emphasis kept; a file of
// another kind, or one that can't be read, gives no script.
public sealed class TextConversionTests : IDisposable
{
	/// <summary>
	/// xUnit creates a new instance for each test, so every test gets a folder of its own.
	/// </summary>
	private readonly string _folder = Directory.CreateTempSubdirectory("obvoto-scripts-").FullName;

	private readonly TextConversionService _conversion = new(
		new DocxConversionService(NullLogger<DocxConversionService>.Instance),
		new RtfConversionService(NullLogger<RtfConversionService>.Instance),
		new HtmlConversionService(NullLogger<HtmlConversionService>.Instance),
		new OdtConversionService(NullLogger<OdtConversionService>.Instance),
		NullLogger<TextConversionService>.Instance);

	public void Dispose() => Directory.Delete(_folder, recursive: true);

	private string Write(string name, string content)
	{
		var path = Path.Combine(_folder, name);
		File.WriteAllText(path, content);
		return path;
	}

	private string WriteDocx(string name)
	{
		var path = Path.Combine(_folder, name);
		// The document is disposed as the method returns, which saves the package before the
		// caller reads it.
		using var document = WordprocessingDocument.Create(path, WordprocessingDocumentType.Document);
		// The Heading2 style is expected to come out as "##". Preserve keeps the trailing space of
		// "Hello " so the bold word is not run together with it.
		document.AddMainDocumentPart().Document = new Document(new Body(
			new Paragraph(new ParagraphProperties(new ParagraphStyleId { Val = "Heading2" }), new Run(new Text("Intro"))),
			new Paragraph(new Run(new Text("Hello ") { Space = SpaceProcessingModeValues.Preserve }), new Run(new RunProperties(new Bold()), new Text("world")))));
		return path;
	}

	[Fact]
	public async Task RtfHtmlAndWordFiles_BecomeMarkdown()
	{
		var rtf = Write("Script.rtf", @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0 Hello {\b world}\par Second line\par}");
		// The upper-case .HTM extension is still taken as HTML.
		var html = Write("Script.HTM", "<html><body><h1>Intro</h1><p>Hello <strong>world</strong></p></body></html>");
		var docx = WriteDocx("Script.docx");

		Assert.Equal("Hello **world**\n\nSecond line", await _conversion.ConvertToMarkdownAsync(rtf));
		Assert.Equal("# Intro\n\nHello **world**", await _conversion.ConvertToMarkdownAsync(html));
		Assert.Equal("## Intro\n\nHello **world**", await _conversion.ConvertToMarkdownAsync(docx));
	}

	[Fact]
	public async Task HtmlListItems_KeepTheirBullets_AndEmphasisEndsBeforeASpace()
	{
		// The nested list is indented two spaces, and the space inside <b> is moved out of the
		// emphasis, giving "**hello** now".
		var html = Write("List.html", "<ul><li><p>First</p></li><li>Second<ul><li>Inner</li></ul></li></ul><p>Say <b>hello </b>now</p>");

		Assert.Equal("- First\n\n- Second\n\n  - Inner\n\nSay **hello** now", await _conversion.ConvertToMarkdownAsync(html));
	}

	[Fact]
	public async Task RtfTableRows_KeepTheirCells_AndEmphasisEndsBeforeASpace()
	{
		// {0} and {1} are the cell texts for string.Format, and the doubled braces become literal
		// RTF braces. The first row is written as the markdown header with a separator line under
		// it.
		const string row = @"\trowd\cellx1000\cellx2000\pard\intbl {0}\cell {1}\cell\pard\intbl{{\trowd\cellx1000\cellx2000\row}}";
		var rtf = Write("Table.rtf", @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0 Say {\b hello }now\par " + string.Format(row, "Name", "Role") + string.Format(row, "Jane", "Host") + @"\pard After\par}");

		Assert.Equal("Say **hello** now\n\n| Name | Role |\n|---|---|\n| Jane | Host |\n\nAfter", await _conversion.ConvertToMarkdownAsync(rtf));
	}

	[Fact]
	public async Task AnotherKindOfFile_OrOneThatCantBeRead_GivesNoScript()
	{
		var text = Write("Script.txt", "plain");
		// IsSupported goes by the extension, so the broken .docx counts as supported. Reading it,
		// like reading a missing file, gives null rather than an exception.
		var broken = Write("Broken.docx", "not a zip package");

		Assert.True(TextConversionService.IsSupported(broken));
		Assert.False(TextConversionService.IsSupported(text));
		Assert.Null(await _conversion.ConvertToMarkdownAsync(text));
		Assert.Null(await _conversion.ConvertToMarkdownAsync(broken));
		Assert.Null(await _conversion.ConvertToMarkdownAsync(Path.Combine(_folder, "Missing.rtf")));
	}
}
