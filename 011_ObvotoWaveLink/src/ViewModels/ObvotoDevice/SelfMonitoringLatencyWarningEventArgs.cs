namespace Obvoto.WaveLink.ViewModels.ObvotoDevice;

public class SelfMonitoringLatencyWarningEventArgs : EventArgs
{
    /// <summary>
    /// The change that caused this warning
    /// </summary>
    public SelfMonitoringLatencyWarningTrigger Trigger { get; init; }

    /// <summary>
    /// The ID of the effect the caused this warning is a result of.
    /// Only not null if <see cref="Trigger"/> is <see cref="SelfMonitoringLatencyWarningTrigger.IsAudioEffectActive"/>
    /// </summary>
    public string? FilterConfigID { get; init; }

    /// <summary>
    /// filterConfigID is meant to be set only for the IsAudioEffectActive trigger.
    /// </summary>
    public SelfMonitoringLatencyWarningEventArgs(SelfMonitoringLatencyWarningTrigger trigger, string? filterConfigID = null)
    {
        Trigger = trigger;
        FilterConfigID = filterConfigID;
    }
}
