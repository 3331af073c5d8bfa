/*
 * Creates a Stream Deck action file that triggers one soundboard sound, and returns it as a
 * StorageFile. The file goes into a subfolder of the app's temporary folder. Before each export,
 * action files in that subfolder that were last written more than five minutes ago are deleted.
 * Cleanup failures are only logged at debug level, so they never stop the export. The action
 * definition carries the sound id as its only setting. The injected writer returns the path of the
 * file it wrote.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Obvoto.WaveLink.AppLogic.Services.StreamDeck;
using Microsoft.Extensions.Logging;
using Windows.Storage;

namespace Obvoto.WaveLink.Services.StreamDeck;

/// <summary>
/// Builds the Stream Deck action file which triggers a sound of the soundboard.
/// </summary>
internal sealed class SoundboardStreamDeckExporter
    : ISoundboardStreamDeckExporter
{
    private const string PluginUuid = "com.obvoto.wave-link";

    private const string PluginName = "Wave Link";

    private const string ActionUuid = "com.obvoto.wave-link.triggersound";

    private const string ActionName = "Soundboard";

    private const string SoundIdSettingKey = "soundId";

    private const int ActionStateCount = 2;

    private const string TempFolderName = "StreamDeckActions";

    /// <summary>
    /// The age after which an earlier action file is deleted.
    /// </summary>
    private static readonly TimeSpan StaleAfter = TimeSpan.FromMinutes(5);

    private readonly IStreamDeckActionFileWriter _writer;
    private readonly ILogger<SoundboardStreamDeckExporter> _log;

    /// <summary>
    /// Initializes a new instance of the <see cref="SoundboardStreamDeckExporter" /> class.
    /// </summary>
    /// <param name="writer">Writes the action files.</param>
    /// <param name="log">The logging instance.</param>
    public SoundboardStreamDeckExporter(IStreamDeckActionFileWriter writer, ILogger<SoundboardStreamDeckExporter> log)
    {
        _writer = writer;
        _log = log;
    }

    /// <inheritdoc />
    public async Task<StorageFile> CreateActionFileAsync(Guid soundId, string nameHint)
    {
        var directory = Path.Combine(ApplicationData.Current.TemporaryFolder.Path, TempFolderName);
        // Pruning runs before the write, so the file created by this call is never removed by its
        // own cleanup.
        PruneStaleFiles(directory);

        var definition = new StreamDeckActionDefinition
        {
            ActionUuid = ActionUuid,
            ActionName = ActionName,
            PluginUuid = PluginUuid,
            PluginName = PluginName,
            StateCount = ActionStateCount,
            Settings = new Dictionary<string, string> { [SoundIdSettingKey] = soundId.ToString() }
        };

        var filePath = _writer.Write(definition, directory, nameHint);
        // The path returned by the writer is opened as a StorageFile, which is what the caller
        // receives.
        return await StorageFile.GetFileFromPathAsync(filePath);
    }

    private void PruneStaleFiles(string directory)
    {
        // A missing folder means there is nothing to prune; the folder path is still passed to the
        // writer afterwards.
        if (!Directory.Exists(directory))
        {
            return;
        }

        // Example: at 12:00 UTC the cutoff is 11:55, so a file written at 11:54 is deleted and one
        // written at 11:56 is kept.
        var cutoff = DateTime.UtcNow - StaleAfter;
        try
        {
            foreach (var file in Directory.EnumerateFiles(directory, "*.streamDeckAction"))
            {
                if (File.GetLastWriteTimeUtc(file) < cutoff)
                {
                    File.Delete(file);
                }
            }
        }
        catch (Exception exception)
        {
            // One failing file ends the whole loop, so any remaining stale files wait for the next
            // export.
            _log.LogDebug(exception, "Soundboard: Failed to clean up earlier Stream Deck action files");
        }
    }
}
