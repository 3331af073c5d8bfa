namespace Obvoto.WaveLink.ViewModels.WaveCast;

/// <summary>
/// Per-instance guard used by sub-VMs with editable properties to suppress outbound
/// command-bus pushes while applying a snapshot. Without this, every snapshot would echo its
/// fields back as a separate command.
/// </summary>
internal sealed class SnapshotApplyScope
{
    /// <summary>
    /// A depth count rather than a flag, so nested Begin calls keep suppression on until the
    /// outermost scope is disposed.
    /// </summary>
    private int _depth;

    public bool IsActive => _depth > 0;

    public Scope Begin()
    {
        _depth++;
        return new Scope(this);
    }

    /// <summary>
    /// Must be disposed exactly once per Begin, as with "using var"; a missed dispose leaves
    /// IsActive true and blocks all later pushes.
    /// </summary>
    public readonly struct Scope(SnapshotApplyScope owner) : IDisposable
    {
        public void Dispose() => owner._depth--;
    }
}
