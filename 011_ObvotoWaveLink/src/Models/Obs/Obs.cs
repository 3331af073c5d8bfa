namespace Obvoto.WaveLink.Models.Obs;

/// <summary>
/// Action resolved for one property when diffing against the live state.
/// </summary>
internal enum DiffAction
{
    /// <summary>
    /// The explicit values keep the meaning stable if the members are reordered or the values are
    /// persisted.
    /// </summary>
    Set = 0,
    AlreadySet = 1,
    Skip = 2,
    NoSource = 3,
}

/// <summary>
/// Reason why a diff entry was skipped.
/// </summary>
internal enum DiffSkipReason
{
    /// <summary>
    /// A skipped entry carries one of these reasons; a missing source can appear both here and as
    /// the NoSource action.
    /// </summary>
    Disabled = 0,
    SourceNotFound = 1,
}

/// <summary>
/// Method by which a source was matched.
/// </summary>
internal enum MatchMethod
{
    /// <summary>
    /// The methods are listed from most to least exact; Blind means no identifying data matched.
    /// </summary>
    IdExact = 0,
    StableId = 1,
    NameExact = 2,
    NameFuzzy = 3,
    ContainerId = 4,
    Blind = 5,
}

/// <summary>
/// Mixer properties handled by the diff and restore.
/// </summary>
internal enum MixerProperty
{
    /// <summary>
    /// The explicit numbers are fixed so that a stored or logged property keeps its meaning.
    /// </summary>
    Volume = 0,
    Mute = 1,
    Balance = 2,
    SyncOffset = 3,
    Monitor = 4,
    Tracks = 5,
    Device = 6,
}

/// <summary>
/// Status of a restore operation.
/// </summary>
internal enum RestoreOperationStatus
{
    Pending = 0,
    InProgress = 1,
    Done = 2,
    Failed = 3,
}
