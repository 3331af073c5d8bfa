using System;
using System.IO;
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Datatypes;

/// <summary>
/// Represents a script entry containing metadata about a specific script.
/// </summary>
public class ScriptEntry : IScriptEntry
{
    /// <summary>
    /// The unique identifier (UUID) for this script entry.
    /// </summary>
    public required string Guid { get; set; }

    /// <summary>
    /// The friendly name derived from the file name.
    /// </summary>
    public string FriendlyName => FileName;

    /// <summary>
    /// The name of the script file including the file extension.
    /// </summary>
    public required string FileNameWithExtension { get; set; }

    /// <summary>
    /// The name of the script file, calculated from <see cref="FileNameWithExtension"/>.
    /// </summary>
    [JsonIgnore]
    public string FileName => Path.GetFileNameWithoutExtension(FileNameWithExtension);

    /// <summary>
    /// The complete path to the script file, calculated from <see cref="Directory"/>
    /// and <see cref="FileNameWithExtension"/>.
    /// </summary>
    [JsonIgnore]
    public string CompletePath => Path.Combine(Directory, FileNameWithExtension);

    /// <summary>
    /// The file extension of the script file, calculated from <see cref="FileNameWithExtension"/>.
    /// </summary>
    [JsonIgnore]
    public string Extension => Path.GetExtension(FileNameWithExtension);

    /// <summary>
    /// The date and time the script file was created.
    /// </summary>
    public DateTimeOffset CreatedAt { get; set; }

    /// <summary>
    /// The date and time the script file was last read from disk.
    /// </summary>
    public required DateTimeOffset LastRead { get; set; }

    /// <summary>
    /// The date and time the script file was last written to disk.
    /// </summary>
    public required DateTimeOffset LastWritten { get; set; }

    /// <summary>
    /// Indicates whether the script file is marked as a favorite.
    /// </summary>
    public bool IsFavorite { get; set; }

    /// <summary>
    /// The current status of the script file.
    /// </summary>
    [JsonIgnore]
    public ScriptFileStatus Status { get; set; }

    /// <summary>
    /// Indicates whether the script file is available for use.
    /// </summary>
    [JsonIgnore]
    public bool IsAvailable => Status is not (ScriptFileStatus.FileNotFound or ScriptFileStatus.AccessDenied);

    /// <summary>
    /// Specifies whether the script is still a draft that doesn't exist yet on disk.
    /// </summary>
    [JsonIgnore]
    public bool IsDraft { get; set; }

    /// <summary>
    /// Specifies whether the script is currently open.
    /// </summary>
    [JsonIgnore]
    public bool IsOpen { get; set; }

    /// <summary>
    /// The directory where the script file is located.
    /// </summary>
    public required string Directory { get; set; } = string.Empty;

    /// <summary>
    /// The format the script was converted from, if any.
    /// </summary>
    public string ConvertedFrom { get; set; } = string.Empty;

    /// <summary>
    /// Defines how the display name is determined.
    /// </summary>
    public bool IsNamed { get; set; } = true;
}
