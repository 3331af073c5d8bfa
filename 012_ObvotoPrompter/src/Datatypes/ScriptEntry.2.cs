using System.IO;
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Datatypes;

/// <summary>
/// Script entry with statistics.
/// </summary>
public class ScriptEntry : IScriptEntry
{
    /// <summary>
    /// Identifies the script within the library.
    /// </summary>
    public required string Guid { get; set; }


    /// <summary>
    /// Directory path containing the script file.
    /// </summary>
    public required string Directory { get; set; } = string.Empty;

    /// <summary>
    /// Friendly name for the script. Inherited from IScriptEntry.
    /// </summary>
    public string FriendlyName => FileName;

    /// <summary>
    /// File name with extension.
    /// </summary>
    public required string FileNameWithExtension { get; set; }

    /// <summary>
    /// File name without extension.
    /// </summary>
    [JsonIgnore]
    public string FileName => Path.GetFileNameWithoutExtension(FileNameWithExtension);

    /// <summary>
    /// Returns the complete path to the script file.
    /// Combined path of Directory and FileName.
    /// </summary>
    [JsonIgnore]
    public string CompletePath => Path.Combine(Directory, FileNameWithExtension);

    /// <summary>
    /// Extension of the file name with the leading dot.
    /// </summary>
    [JsonIgnore]
    public string Extension => Path.GetExtension(FileNameWithExtension);

    /// <summary>
    /// DateTime of creation of this script entry in the library.
    /// </summary>
    public DateTimeOffset CreatedAt { get; set; }

    /// <summary>
    /// DateTime of the last read of this script.
    /// </summary>
    public required DateTimeOffset LastRead { get; set; }

    /// <summary>
    /// DateTime of the last write of this script.
    /// </summary>
    public required DateTimeOffset LastWritten { get; set; }

    /// <summary>
    /// Is this script a favorite.
    /// </summary>
    public bool IsFavorite { get; set; }

    /// <remarks>
    /// false if the script was not named by the user.
    /// (For example: If the user saves a "Draft" of an unnamed script.)
    /// </remarks>
    public bool IsNamed { get; set; } = true;



    #region Non serializable fields


    /// <summary>
    /// Named script is a Draft version of another script.
    /// </summary>
    [JsonIgnore]
    public bool IsDraft { get; set; }

    /// <summary>
    /// Named script is currently opened.
    /// </summary>
    [JsonIgnore]
    public bool IsOpen { get; set; }

    /// <summary>
    /// Original file name the script was converted from.
    /// </summary>
    public string ConvertedFrom { get; set; } = string.Empty;

    /// <summary>
    /// Current status on file system. (non serializable)
    /// </summary>
    [JsonIgnore]
    public ScriptFileStatus Status { get; set; }

    /// <summary>
    /// Whether the script file is available for reading.
    /// False if FileNotFound or AccessDenied.
    /// </summary>
    [JsonIgnore]
    public bool IsAvailable => Status is not (ScriptFileStatus.FileNotFound or ScriptFileStatus.AccessDenied);

    #endregion
}
