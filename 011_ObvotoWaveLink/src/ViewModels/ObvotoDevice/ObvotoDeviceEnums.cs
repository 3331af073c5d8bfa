/*
 * Four separate enums covering the self-monitoring latency warning option, context and trigger,
 * and the XLR microphone type. Each enum defaults to its first member, for example ShowDefault and
 * Condenser.
 */
namespace Obvoto.WaveLink.ViewModels.ObvotoDevice;

public enum SelfMonitoringLatencyWarningOption
{
    ShowDefault,
    ShowNever,
    ShowAlways
}

public enum SelfMonitoringLatencyWarningContext
{
    InputAndMonitoring,
    Effects
}

public enum SelfMonitoringLatencyWarningTrigger
{
    DirectMonitorVolume,
    AreVstEffectsIncludedInDirectMonitoring,
    IsVoiceFocusOn,
    IsAudioEffectActive
}

public enum XlrMicType
{
    Condenser,
    Dynamic
}
