namespace Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;

/// <summary>
/// Per-pipeline "what was last pushed" memory, so the push loop only acts on REAL transitions.
/// </summary>
internal sealed class PushedDspMeters
{
    /// <summary>
    /// Pipeline ids are compared ordinally and are case-sensitive.
    /// </summary>
    private readonly Dictionary<string, DspMeterValues> _pushed = new(StringComparer.Ordinal);
    private readonly Lock _lock = new();

    /// <summary>
    /// Records the meters as pushed if they differ from the last push.
    /// Returns false when nothing changed — the caller should do nothing at all.
    /// </summary>
    public bool TryRecord(string pipelineId, DspMeterValues current, out DspMeterValues last)
    {
        // Lookup, compare and store happen under one lock, so two callers cannot both record the
        // same transition.
        using var scope = _lock.EnterScope();

        // A pipeline not seen before is compared against all-NaN values.
        if (!_pushed.TryGetValue(pipelineId, out last))
        {
            last = DspMeterValues.Unknown;
        }

        // Record equality compares each float with Equals, under which NaN equals NaN. So an
        // all-NaN reading for a new pipeline counts as unchanged and returns false. Any single
        // field that differs makes the values unequal.
        if (current == last)
        {
            return false;
        }

        _pushed[pipelineId] = current;
        return true;
    }

    /// <summary>
    /// Forgets one pipeline.
    /// </summary>
    public void Forget(string pipelineId)
    {
        using var scope = _lock.EnterScope();
        // The next TryRecord for this pipeline compares against Unknown again, so any non-NaN
        // reading records.
        _pushed.Remove(pipelineId);
    }

    public void ForgetAll()
    {
        using var scope = _lock.EnterScope();
        _pushed.Clear();
    }
}
