using System.IO.Abstractions;
using System.Text.Json;
using Obvoto.BaseClasses.WinUI;
using Obvoto.Prompter.Datatypes;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Services.ScriptManagement.LegacyScripts;

/// <summary>
/// Finds the scripts the legacy prompter left in the "Scripts" folder of the application data
/// directory (one <see cref="LegacyScript"/> JSON file each) and imports them into the library as
/// new scripts named as before.
/// </summary>
internal sealed class LegacyScriptsService(
    IApplicationConfiguration appConfig,
    IFileSystem fileSystem,
    IPrompterScriptLibraryService libraryService,
    ILogger<LegacyScriptsService> logger) : ILegacyScriptsService
{
    private const string LegacyFolderName = "Scripts";

    private string LegacyFolder => fileSystem.Path.Combine(appConfig.AppDataDirectory, LegacyFolderName);

    public async Task<IReadOnlyList<LegacyScript>> EnumerateScriptsAsync()
    {
        if (!fileSystem.Directory.Exists(LegacyFolder))
        {
            return [];
        }

        List<LegacyScript> scripts = [];
        foreach (var file in fileSystem.Directory.GetFiles(LegacyFolder, "*.json").Order(StringComparer.OrdinalIgnoreCase))
        {
            try
            {
                var json = await fileSystem.File.ReadAllTextAsync(file);
                if (JsonSerializer.Deserialize(json, LegacyScriptJsonContext.Default.LegacyScript) is { } script)
                {
                    scripts.Add(script);
                }
            }
            catch (Exception ex) when (ex is IOException or JsonException or UnauthorizedAccessException)
            {
                // An unreadable file is skipped; the others are still offered.
                logger.LogWarning(ex, "Skipping legacy script file {File}", file);
            }
        }
        return scripts;
    }

    public async Task<IScriptEntry> ImportScriptAsync(LegacyScript script)
    {
        try
        {
            var entry = await libraryService.CreateNewScript();
            var document = libraryService.ScriptDocuments.First(doc => doc.Entry.Guid == entry.Guid);
            await using (await document.OpenAsync())
            {
                await document.UpdateContent(script.Content);
                await libraryService.RenameScript(entry, script.FriendlyName);
                if (await document.SaveAsync() is not ScriptFileStatus.Ok)
                {
                    await libraryService.RemoveScript(entry);
                    return null!;
                }
            }
            return entry;
        }
        catch (Exception ex)
        {
            // A failed import reports null, so the caller counts it as failed and goes on.
            logger.LogWarning(ex, "Importing legacy script {Name} failed", script.FriendlyName);
            return null!;
        }
    }

    public async Task<ImportResult> ImportAllAsync()
    {
        var scripts = await EnumerateScriptsAsync();
        List<IScriptEntry> imported = [];
        foreach (var script in scripts)
        {
            if (await ImportScriptAsync(script) is { } entry)
            {
                imported.Add(entry);
            }
        }
        return new ImportResult(imported, scripts.Count - imported.Count, scripts.Count);
    }
}
