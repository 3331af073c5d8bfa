/*
 * Packs one Stream Deck key action into a zip archive that the Stream Deck software can import.
 * Write builds four JSON documents in turn: a root package, a profile manifest, a page holding the
 * action at key 0,0, and an empty default page. It writes each as its own archive entry and
 * returns the path of the file. Every call generates fresh GUIDs, so exporting the same action
 * twice gives archives with different IDs.
 */
using System.IO.Compression;
using System.Text;
using System.Text.Json.Nodes;

namespace Obvoto.WaveLink.AppLogic.Services.StreamDeck;

/// <inheritdoc />
internal sealed class StreamDeckActionFileWriter : IStreamDeckActionFileWriter
{
    /// <summary>
    /// The file extension expected by the Stream Deck software for exported actions.
    /// </summary>
    public const string FileExtension = ".streamDeckAction";

    private const string ManifestFileName = "manifest.json";

    /// <summary>
    /// FileMode.Create overwrites an earlier export whose hint sanitizes to the same name, so a
    /// caller relying on a unique path must supply a distinct hint.
    /// </summary>
    public string Write(StreamDeckActionDefinition action, string directory, string fileNameHint)
    {
        ArgumentNullException.ThrowIfNull(action);

        Directory.CreateDirectory(directory);
        var filePath = Path.Combine(directory, $"{SanitizeFileName(fileNameHint)}{FileExtension}");

        // The IDs are uppercase here and in the entry paths, while BuildProfileManifest and
        // BuildPage lowercase them inside the JSON.
        var pluginFolder = $"Profiles/{NewId()}.sdProfile";
        var actionPageId = NewId();
        var defaultPageId = NewId();

        // The archive is declared after the stream, so it is disposed first and writes its central
        // directory before the file stream closes.
        using var output = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.Read);
        using var archive = new ZipArchive(output, ZipArchiveMode.Create);

        WriteEntry(archive, "package.json", BuildPackage(action.PluginUuid));
        WriteEntry(archive, $"{pluginFolder}/manifest.json", BuildProfileManifest(actionPageId, defaultPageId));
        WriteEntry(archive, $"{pluginFolder}/Profiles/{actionPageId}/{ManifestFileName}", BuildPage(actionPageId, BuildAction(action)));
        // Null actions leave the default page's keypad empty, so only the action page carries a
        // key.
        WriteEntry(archive, $"{pluginFolder}/Profiles/{defaultPageId}/{ManifestFileName}", BuildPage(defaultPageId, actions: null));

        return filePath;
    }

    private static void WriteEntry(ZipArchive archive, string entryName, JsonNode content)
    {
        // Disposing each entry's stream before the next CreateEntry matters, because a Create-mode
        // archive allows only one entry open at a time.
        using var stream = archive.CreateEntry(entryName).Open();
        // UTF-8 without a byte order mark, so each entry starts directly with the JSON text.
        using var writer = new StreamWriter(stream, new UTF8Encoding(encoderShouldEmitUTF8Identifier: false));
        writer.Write(content.ToJsonString());
    }

    // package.json at the archive root
    private static JsonObject BuildPackage(string pluginUuid) => new()
    {
        ["DeviceModel"] = "Fake/Storage",
        ["DeviceSettings"] = null,
        ["FormatVersion"] = 1,
        ["OSType"] = "Windows",
        ["RequiredPlugins"] = new JsonArray(pluginUuid),
    };

    // <plugin>.sdProfile/manifest.json
    private static JsonObject BuildProfileManifest(string actionPage, string defaultPage) => new()
    {
        ["Device"] = new JsonObject
        {
            ["Model"] = "Fake/Storage",
            ["UUID"] = Guid.NewGuid().ToString(),
        },
        ["Name"] = "Default Profile",
        ["Pages"] = new JsonObject
        {
            ["Current"] = Guid.Empty.ToString(),
            ["Default"] = defaultPage.ToLowerInvariant(),
            ["Pages"] = new JsonArray(actionPage.ToLowerInvariant()),
        },
        ["Version"] = "3.0",
    };

    // <plugin>.sdProfile/Profiles/<page>/manifest.json
    private static JsonObject BuildPage(string pageId, JsonObject? actions) => new()
    {
        ["$uuid"] = pageId.ToLowerInvariant(),
        ["Controllers"] = new JsonArray(
            new JsonObject { ["Actions"] = actions, ["Type"] = "Keypad" },
            new JsonObject { ["Actions"] = null, ["Type"] = "Encoder" },
            new JsonObject { ["Actions"] = null, ["Type"] = "Neo" }),
        ["Icon"] = string.Empty,
        ["Name"] = string.Empty,
    };

    // The single action placed at key 0,0.
    private static JsonObject BuildAction(StreamDeckActionDefinition action)
    {
        // Settings values are all strings, so each is stored as a JSON string even if it looks
        // like a number.
        var settings = new JsonObject();
        foreach (var (key, value) in action.Settings)
        {
            settings[key] = value;
        }

        var plugin = new JsonObject
        {
            ["Name"] = action.PluginName,
            ["UUID"] = action.PluginUuid,
        };
        // A null or empty version leaves the Version key out entirely rather than writing an empty
        // value.
        if (!string.IsNullOrEmpty(action.PluginVersion))
        {
            plugin["Version"] = action.PluginVersion;
        }

        var states = new JsonArray();
        // Math.Max keeps at least one state: a StateCount of 0 or -3 still yields one state, while
        // 2 yields two identical states.
        for (var i = 0; i < Math.Max(1, action.StateCount); i++)
        {
            states.Add(BuildState());
        }

        return new JsonObject
        {
            ["0,0"] = new JsonObject
            {
                ["ActionID"] = Guid.NewGuid().ToString(),
                ["LinkedTitle"] = true,
                ["Name"] = action.ActionName,
                ["Plugin"] = plugin,
                ["Resources"] = null,
                ["Settings"] = settings,
                ["State"] = 0,
                ["States"] = states,
                ["UUID"] = action.ActionUuid,
            },
        };
    }

    // Titles are hidden.
    private static JsonObject BuildState() => new()
    {
        ["FontFamily"] = string.Empty,
        ["FontSize"] = 12,
        ["FontStyle"] = string.Empty,
        ["FontUnderline"] = false,
        ["OutlineThickness"] = 2,
        ["ShowTitle"] = false,
        ["TitleAlignment"] = "bottom",
        ["TitleColor"] = "#ffffff",
    };

    private static string NewId() => Guid.NewGuid().ToString().ToUpperInvariant();

    /// <summary>
    /// Strips characters invalid in file names, and falls back to 'Sound' when
    /// nothing is left of the user's title.
    /// </summary>
    private static string SanitizeFileName(string hint)
    {
        var invalid = Path.GetInvalidFileNameChars();
        // A null hint becomes empty, which then falls back to 'Sound'.
        var cleaned = new string((hint ?? string.Empty)
            .Where(c => !invalid.Contains(c))
            .ToArray()).Trim();

        // Names made only of dots and spaces count as empty, so a hint of "..." also becomes
        // 'Sound'.
        if (cleaned.Trim('.', ' ').Length == 0)
        {
            return "Sound";
        }

        // Avoid very long file names if the user titles their sound with a sentence.
        return cleaned.Length <= 60 ? cleaned : cleaned[..60].Trim();
    }
}
