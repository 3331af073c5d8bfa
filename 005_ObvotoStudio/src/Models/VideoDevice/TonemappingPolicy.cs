
namespace Obvoto.Studio.Models.VideoDevice;

/// <summary>
/// Captures the tonemapping state for the capture graph (hardware and software pass).
/// </summary>
internal readonly record struct TonemappingState(
    bool IsHardwareTonemappingEnabled,
    bool IsSoftwareTonemappingEnabled);

/// <summary>
/// Determines the tonemapping pass for the capture graph based on recording HDR mode,
/// input signal HDR state, and display HDR state.
///
/// Effective HDR (recording HDR AND HDR input): SW tonemap only if display SDR, passthrough if display HDR.
/// Not effective HDR (recording or input is SDR): HW tonemap only (convert 10-bit input to 8-bit).
/// At most ONE pass is active in automatic mode.
///
/// Mode override: HardwareOnly/SoftwareOnly/Both force a specific pass independent of the
/// HDR state; any other non-automatic mode disables both passes.
/// </summary>
internal static class TonemappingPolicy
{
    /// <summary>
    /// Two-state model: recording HDR mode enabled AND HDR input signal.
    /// Pure function, unit-testable.
    /// </summary>
    public static bool IsEffectiveHdrMode(bool isHdrRecordingEnabled, bool isInputSignalHdr)
        => isHdrRecordingEnabled && isInputSignalHdr;

    public static TonemappingState DetermineTonemappingState(
        bool isHdrRecordingEnabled,
        bool isInputSignalHdr,
        bool isDisplayHdr,
        TonemappingMode modeOverride = TonemappingMode.Auto)
    {
        // The override is checked before any HDR input, so a forced mode ignores the recording,
        // signal and display states.
        switch (modeOverride)
        {
            case TonemappingMode.HardwareOnly:
                return new TonemappingState(IsHardwareTonemappingEnabled: true, IsSoftwareTonemappingEnabled: false);
            case TonemappingMode.SoftwareOnly:
                return new TonemappingState(IsHardwareTonemappingEnabled: false, IsSoftwareTonemappingEnabled: true);
            case TonemappingMode.Both:
                return new TonemappingState(IsHardwareTonemappingEnabled: true, IsSoftwareTonemappingEnabled: true);
            case TonemappingMode.Auto:
                if (!IsEffectiveHdrMode(isHdrRecordingEnabled, isInputSignalHdr))
                {
                    // Used whenever recording or input is SDR, even on an HDR display, so 10-bit
                    // input is always reduced by the hardware pass.
                    return new TonemappingState(IsHardwareTonemappingEnabled: true, IsSoftwareTonemappingEnabled: false);
                }

                // With effective HDR, an HDR display gets passthrough with both passes off, and an
                // SDR display gets the software pass only.
                return new TonemappingState(IsHardwareTonemappingEnabled: false, IsSoftwareTonemappingEnabled: !isDisplayHdr);
            default:
                return new TonemappingState(IsHardwareTonemappingEnabled: false, IsSoftwareTonemappingEnabled: false);
        }
    }
}
