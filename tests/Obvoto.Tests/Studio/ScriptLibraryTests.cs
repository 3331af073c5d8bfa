using System.IO.Abstractions.TestingHelpers;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Extensions.Time.Testing;
using NSubstitute;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Datatypes;
using Obvoto.Prompter.Helpers;
using Obvoto.Prompter.Services.Editor;
using Obvoto.Prompter.Services.ScriptManagement;
using Obvoto.Prompter.Services.ScriptManagement.TextConversion;
using Obvoto.Studio.Common.Services;
using Xunit;

namespace Obvoto.Tests.Studio;

// The script library takes in the scripts of its folder (an HTML file there is converted into a markdown script
// beside it) and gives renamed and duplicated scripts their own file names; a file of another kind is refused. The
// library runs on disk in a temporary folder; its watchers' debounce stands still. Linking an outside file is left
// out: its import is counted through the native event tracker.
public sealed class ScriptLibraryTests : IDisposable
{
	private readonly string _folder = Directory.CreateTempSubdirectory("obvoto-library-").FullName;
	private string InFolder(params string[] names) => Path.Combine([_folder, .. names]);

	public void Dispose() => Directory.Delete(_folder, recursive: true);

	[Fact]
	public async Task TheLibrary_TakesInItsFolder_RenamesAndDuplicatesScripts()
	{
		Directory.CreateDirectory(InFolder("Library"));
		File.WriteAllText(InFolder("Library", "Notes.md"), "# Notes");
		File.WriteAllText(InFolder("Library", "Talk.html"), "<p>Hello <em>everyone</em></p>");
		File.WriteAllText(InFolder("Slides.pdf"), "%PDF");
		var settings = new SettingsService(new MockFileSystem(), "/appdata/settings.json", NullLogger<SettingsService>.Instance);
		settings.Set(Settings.LibraryDirectory, InFolder("Library"));
		var fileSystem = new FileSystemEx();
		var conversion = new TextConversionService(new DocxConversionService(NullLogger<DocxConversionService>.Instance), new RtfConversionService(NullLogger<RtfConversionService>.Instance),
			new HtmlConversionService(NullLogger<HtmlConversionService>.Instance), new OdtConversionService(NullLogger<OdtConversionService>.Instance), NullLogger<TextConversionService>.Instance);
		using var library = new PrompterScriptLibraryService(NullLogger<PrompterScriptLibraryService>.Instance, settings, conversion,
			new ScriptFileService(fileSystem, NullLogger<ScriptFileService>.Instance), fileSystem, Substitute.For<IDocumentBackupService>(),
			new DebouncerFactory(new FakeTimeProvider()), Substitute.For<ILocalizationManager>(), NullLoggerFactory.Instance, Substitute.For<IEventTrackerService>());

		await library.InitializeAsync();
		Assert.Equal(["Notes", "Talk"], library.Scripts.Select(script => script.FriendlyName).Order());
		Assert.Equal("Hello *everyone*", File.ReadAllText(InFolder("Library", "Talk.md")));

		var notes = library.Scripts.Single(script => script.FriendlyName == "Notes");
		Assert.Equal(ScriptFileStatus.Ok, await library.RenameScript(notes, " Keynote "));
		var (copy, status) = await library.DuplicateScriptAsync(notes);

		Assert.Equal(InFolder("Library", "Keynote.md"), notes.CompletePath);
		Assert.Equal("# Notes", File.ReadAllText(InFolder("Library", "Keynote.md")));
		Assert.False(File.Exists(InFolder("Library", "Notes.md")));
		Assert.Equal((InFolder("Library", "Keynote Copy.md"), ScriptFileStatus.Ok), (copy?.CompletePath, status));
		Assert.Null(await library.AddExternalFileAsync(InFolder("Slides.pdf")));
		Assert.Equal(ScriptFileStatus.UnknownError, await library.RenameScript(notes, "  "));
	}
}
