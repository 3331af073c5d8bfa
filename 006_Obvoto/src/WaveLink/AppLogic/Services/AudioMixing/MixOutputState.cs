namespace Obvoto.WaveLink.AppLogic.Services.AudioMixing;

/// <summary>
/// One sink device of a mix, reduced to what mixed-state classification needs: whether the device is
/// currently present and whether it is muted.
/// </summary>
public readonly record struct MixOutputSample(bool IsPresent, bool IsMuted);

public static class MixOutputState
{
    /// <summary>
    /// Whether a mix is effectively muted: either its master is muted, or it has at least one present sink
    /// device and every present sink device is muted.
    /// </summary>
    public static bool IsEffectivelyMuted(bool isMasterMuted, IEnumerable<MixOutputSample> outputs)
    {
        if (isMasterMuted)
        {
            return true;
        }

        // Absent sinks are ignored; a mix with no present sink is not muted unless its master is.
        var presentOutputs = outputs.Where(output => output.IsPresent).ToList();

        return presentOutputs.Count > 0 && presentOutputs.All(output => output.IsMuted);
    }

    /// <summary>
    /// The inputs warning to show beside a mix's volume, classified from the constituent sink devices.
    /// A master mute takes priority over the partial warnings.
    /// </summary>
    public static MixOutputWarning Classify(bool isMasterMuted, IEnumerable<MixOutputSample> outputs)
    {
        if (isMasterMuted)
        {
            return MixOutputWarning.EntireMixMuted;
        }

        // Copied once because the sequence is enumerated twice below.
        var snapshot = outputs.ToList();
        var allPresent = snapshot.All(output => output.IsPresent);
        var allUnmuted = snapshot.All(output => !output.IsMuted);

        // An empty output list counts as all present and unmuted, giving None.
        if (!allPresent && !allUnmuted)
        {
            return MixOutputWarning.NotAvailableAndMuted;
        }

        if (!allPresent)
        {
            return MixOutputWarning.AtLeastOneNotAvailable;
        }

        if (!allUnmuted)
        {
            return MixOutputWarning.AtLeastOneMuted;
        }

        return MixOutputWarning.None;
    }
}
