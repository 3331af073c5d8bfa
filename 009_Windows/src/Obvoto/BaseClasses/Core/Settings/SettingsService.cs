/*
 * Holds all settings as one in-memory JsonObject tree, loaded from the file at construction, and
 * after each change writes the whole tree back through a temporary file. Every read or change of
 * the tree happens under one lock, while conversion to and from typed values and the Changed event
 * run outside it. Get and TryGet deep-clone the stored node and deserialize it, falling back to a
 * copy of the setting's default. Set, Reset, ResetCategory and RestoreFromFile change the tree,
 * save it, and then raise Changed for each affected (category, name) key. Types resolve through an
 * optional caller context, then the library's settings context, then reflection.
 */
using System.IO.Abstractions;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace Obvoto.BaseClasses.Core.Settings;

/// <summary>
/// Keeps the settings in one JSON file, <c>{ "Category": { "Name": value } }</c>: the file is read once
/// when the service is created, and every change is written back to it at once.
/// </summary>
public sealed class SettingsService : ISettingsService
{
    private readonly IFileSystem _fileSystem;
    private readonly string _filePath;
    private readonly ILogger _log;
    private readonly JsonSerializerOptions _options;
    /// <summary>
    /// Guards _root and every Save; Changed is raised only after the lock is released, so handlers
    /// run without holding it.
    /// </summary>
    private readonly Lock _lock = new();
    /// <summary>
    /// Replaced whole by RestoreFromFile and changed in place everywhere else.
    /// </summary>
    private JsonObject _root;

    public SettingsService(string settingsFilePath)
        : this(new FileSystem(), settingsFilePath, NullLogger<SettingsService>.Instance)
    {
    }

    /// <param name="fileSystem">Where the settings file lives.</param>
    /// <param name="settingsFilePath">The settings file; it is created with the first change.</param>
    /// <param name="log">Receives read and write failures.</param>
    /// <param name="jsonContext">Serialization metadata to try before the library's own and reflection.</param>
    public SettingsService(IFileSystem fileSystem, string settingsFilePath, ILogger<SettingsService> log, SettingsJsonContext? jsonContext = null)
    {
        _fileSystem = fileSystem;
        _filePath = settingsFilePath;
        _log = log;
        // Order matters: the first resolver that knows a type wins, so a caller's context
        // overrides the library's, and reflection is the last resort.
        var resolvers = new List<IJsonTypeInfoResolver>();
        if (jsonContext is not null)
        {
            resolvers.Add(jsonContext.Resolver);
        }

        resolvers.Add(BaseClassesCoreSettingsJsonContext.Default);
        resolvers.Add(new ReflectionFallbackResolver(type => _log.LogDebug("Settings use reflection to serialize {Type}", type)));
        // Enums are stored as their names, and values may contain comments and trailing commas
        // when read.
        _options = new JsonSerializerOptions
        {
            WriteIndented = true,
            AllowTrailingCommas = true,
            ReadCommentHandling = JsonCommentHandling.Skip,
            Converters = { new JsonStringEnumConverter() },
            TypeInfoResolver = JsonTypeInfoResolver.Combine(resolvers.ToArray()),
        };
        // A missing, unreadable or non-object file starts an empty tree, which reaches disk with
        // the first change.
        _root = ReadFile(settingsFilePath) ?? new JsonObject();
    }

    /// <inheritdoc />
    public event EventHandler<ISettingsService, (string Category, string Id)>? Changed;

    /// <inheritdoc />
    public T Get<T>(Setting<T> setting)
    {
        // The bool is not needed: value already holds either the stored value or a copy of the
        // default.
        TryGet(setting, out var value);
        return value;
    }

    /// <inheritdoc />
    public bool TryGet<T>(Setting<T> setting, out T value)
    {
        JsonNode? node;
        lock (_lock)
        {
            // A category that is not an object, or a name missing from it, counts as nothing
            // stored.
            if (_root[setting.Category] is not JsonObject category || !category.TryGetPropertyValue(setting.Name, out node))
            {
                value = CopyOfDefault(setting);
                return false;
            }

            // Cloned so deserialization can run outside the lock on a node that no other call can
            // change.
            node = node?.DeepClone();
        }

        try
        {
            // A stored JSON null yields default(T) and counts as found; it does not fall back to
            // the setting's default.
            value = node is null ? default! : Deserialize(node, setting)!;
            return true;
        }
        catch (Exception e) when (e is JsonException or NotSupportedException or InvalidOperationException)
        {
            _log.LogWarning(e, "Stored setting {Category}/{Name} could not be read; its default is used", setting.Category, setting.Name);
            value = CopyOfDefault(setting);
            return false;
        }
    }

    /// <inheritdoc />
    public void Set<T>(Setting<T> setting, T value)
    {
        // Serializing before taking the lock keeps the conversion from holding it; if this throws,
        // the tree and the file stay unchanged.
        JsonNode? node = setting.TypeInfo is not null
            ? JsonSerializer.SerializeToNode(value, setting.TypeInfo)
            : JsonSerializer.SerializeToNode(value, _options);
        lock (_lock)
        {
            // Example: setting a value whose node deep-equals the stored one returns early, with
            // no write and no Changed; a value in a new category is always written.
            if (_root[setting.Category] is not JsonObject category)
            {
                category = new JsonObject();
                _root[setting.Category] = category;
            }
            else if (category.TryGetPropertyValue(setting.Name, out var existing) && JsonNode.DeepEquals(existing, node))
            {
                return;
            }

            // Save runs under the lock so two changes cannot interleave their file writes; if Save
            // throws, the tree already holds the new value and Changed is not raised.
            category[setting.Name] = node;
            Save();
        }

        Changed?.Invoke(this, (setting.Category, setting.Name));
    }

    /// <inheritdoc />
    public void Reset<T>(Setting<T> setting)
    {
        lock (_lock)
        {
            // When nothing was stored there is no write and no event.
            if (_root[setting.Category] is not JsonObject category || !category.Remove(setting.Name))
            {
                return;
            }

            // An emptied category is dropped, so the file keeps no empty objects.
            if (category.Count == 0)
            {
                _root.Remove(setting.Category);
            }

            Save();
        }

        Changed?.Invoke(this, (setting.Category, setting.Name));
    }

    /// <inheritdoc />
    public void ResetCategory(string category)
    {
        List<string> names;
        lock (_lock)
        {
            if (_root[category] is not JsonObject values)
            {
                return;
            }

            // The names are collected before the category goes, so Changed can still be raised for
            // each one after the lock.
            names = values.Select(pair => pair.Key).ToList();
            _root.Remove(category);
            Save();
        }

        foreach (var name in names)
        {
            Changed?.Invoke(this, (category, name));
        }
    }

    /// <inheritdoc />
    public string CreateNewBackupFile()
    {
        var directory = _fileSystem.Path.GetDirectoryName(_filePath) ?? string.Empty;
        // Example: settings.json becomes settings.YYYY-MM-DD-HHMMSS.backup.json in the same
        // folder, stamped with local time.
        var name = $"{_fileSystem.Path.GetFileNameWithoutExtension(_filePath)}.{DateTime.Now:yyyy-MM-dd-HHmmss}.backup{_fileSystem.Path.GetExtension(_filePath)}";
        return CreateNewBackupFile(_fileSystem.Path.Combine(directory, name));
    }

    /// <inheritdoc />
    public string CreateNewBackupFile(string backupFilePath) => WriteBackup(backupFilePath, null)!;

    /// <inheritdoc />
    public string CreateNewBackupFile(string backupFilePath, BackupProvenance provenance) => WriteBackup(backupFilePath, provenance)!;

    /// <inheritdoc />
    public bool RestoreFromFile(string backupFilePath)
    {
        // A missing or invalid backup gives false and leaves the current settings untouched.
        var restored = ReadFile(backupFilePath);
        if (restored is null)
        {
            return false;
        }

        // The provenance block describes the backup; it is no setting.
        restored.Remove(BackupProvenance.Category);
        List<(string Category, string Id)> changed;
        lock (_lock)
        {
            // The keys of both trees are joined, so subscribers hear of settings that were added,
            // changed or removed, and unchanged ones are reported as well.
            changed = Keys(_root).Union(Keys(restored)).ToList();
            _root = restored;
            try
            {
                Save();
            }
            catch (Exception e) when (e is IOException or UnauthorizedAccessException)
            {
                _log.LogError(e, "Restored settings could not be written to {Path}", _filePath);
                // When the write fails, _root keeps the restored tree and no Changed is raised.
                return false;
            }
        }

        foreach (var key in changed)
        {
            Changed?.Invoke(this, key);
        }

        return true;
    }

    public void Dispose()
    {
    }

    /// <summary>
    /// A setting's own TypeInfo takes precedence over the combined resolvers.
    /// </summary>
    private T? Deserialize<T>(JsonNode node, Setting<T> setting)
        => setting.TypeInfo is not null ? node.Deserialize(setting.TypeInfo) : node.Deserialize<T>(_options);

    /// <summary>
    /// A default of a reference type is handed out as a copy, so a caller that changes the value it read
    /// (and stores it) does not change the default for everyone else.
    /// </summary>
    private T CopyOfDefault<T>(Setting<T> setting)
    {
        // Null, strings and value types need no copy, because strings cannot change and value
        // types are copied on return.
        if (setting.DefaultValue is null or string || typeof(T).IsValueType)
        {
            return setting.DefaultValue;
        }

        try
        {
            var node = setting.TypeInfo is not null
                ? JsonSerializer.SerializeToNode(setting.DefaultValue, setting.TypeInfo)
                : JsonSerializer.SerializeToNode(setting.DefaultValue, _options);
            // Example: a List<string> default is serialized to [] and read back as a new list, so
            // adding to the returned list leaves the default empty.
            return node is null ? setting.DefaultValue : Deserialize(node, setting) ?? setting.DefaultValue;
        }
        catch (Exception e) when (e is JsonException or NotSupportedException or InvalidOperationException)
        {
            // If the type cannot round-trip, the shared default itself is returned.
            return setting.DefaultValue;
        }
    }

    private string? WriteBackup(string backupFilePath, BackupProvenance? provenance)
    {
        try
        {
            JsonObject copy;
            lock (_lock)
            {
                // Only the clone is taken under the lock; provenance is written to the copy, never
                // to _root, and the file is written outside the lock.
                copy = (JsonObject)_root.DeepClone();
            }

            provenance?.WriteTo(copy);
            var directory = _fileSystem.Path.GetDirectoryName(backupFilePath);
            if (!string.IsNullOrEmpty(directory))
            {
                _fileSystem.Directory.CreateDirectory(directory);
            }

            // Backups are written directly rather than through a temporary file, and a file
            // already at the path is replaced.
            _fileSystem.File.WriteAllText(backupFilePath, copy.ToJsonString(_options));
            return backupFilePath;
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException or ArgumentException)
        {
            _log.LogError(e, "Settings backup could not be written to {Path}", backupFilePath);
            // Null is returned unchanged by the public CreateNewBackupFile overloads to their
            // callers.
            return null;
        }
    }

    /// <summary>Reads a settings file; repeated keys are merged. Null when it is missing or no JSON object.</summary>
    private JsonObject? ReadFile(string path)
    {
        try
        {
            if (!_fileSystem.File.Exists(path))
            {
                return null;
            }

            using var document = JsonDocument.Parse(
                _fileSystem.File.ReadAllText(path),
                new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip });
            if (document.RootElement.ValueKind != JsonValueKind.Object)
            {
                _log.LogWarning("Settings file {Path} holds no JSON object; it is ignored", path);
                return null;
            }

            // Converted while the document is still alive, because its elements become invalid
            // once the using scope disposes it.
            return SettingsJsonNormalizer.NormalizeElement(document.RootElement, default);
        }
        catch (Exception e) when (e is JsonException or IOException or UnauthorizedAccessException)
        {
            _log.LogWarning(e, "Settings file {Path} could not be read; it is ignored", path);
            return null;
        }
    }

    /// <summary>Writes the settings through a temporary file, so a failed write never leaves half a file.</summary>
    private void Save()
    {
        var directory = _fileSystem.Path.GetDirectoryName(_filePath);
        if (!string.IsNullOrEmpty(directory))
        {
            _fileSystem.Directory.CreateDirectory(directory);
        }

        // Example: settings.json is written as settings.json.tmp and then moved over
        // settings.json; if the write throws, the old file stays as it was.
        var temporaryPath = _filePath + ".tmp";
        _fileSystem.File.WriteAllText(temporaryPath, _root.ToJsonString(_options));
        _fileSystem.File.Move(temporaryPath, _filePath, overwrite: true);
    }

    /// <summary>
    /// Categories that are not objects add no keys; each value inside an object category yields one
    /// (category, name) pair.
    /// </summary>
    private static IEnumerable<(string Category, string Id)> Keys(JsonObject root)
        => root.Where(category => category.Value is JsonObject)
            .SelectMany(category => ((JsonObject)category.Value!).Select(value => (category.Key, value.Key)));
}
