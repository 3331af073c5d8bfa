/*
 * Pure arithmetic over an InputPoolUsage snapshot for an eight-slot software pool that is shared
 * by virtual inputs, visible external hardware inputs and some Wave hardware inputs.
 */
namespace Obvoto.WaveLink.AppLogic.Services.AudioMixing;

internal readonly record struct InputPoolUsage(
    int VirtualInputs,
    int VisibleExternalHardwareInputs,
    int WaveHardwareInputs,
    bool IsHardwareMixingEnabled);

internal static class InputPoolCapacity
{
    public static int SoftwarePoolSlotsUsed(InputPoolUsage usage) =>
        usage.VirtualInputs + usage.VisibleExternalHardwareInputs + WaveSoftwarePoolSlots(usage);

    public static bool CanAddSoftwarePoolInput(InputPoolUsage usage) =>
        SoftwarePoolSlotsUsed(usage) < 8;

    public static bool CanAddExternalHardwareInput(InputPoolUsage usage) =>
        usage.VisibleExternalHardwareInputs < 4 && CanAddSoftwarePoolInput(usage);

    public static bool CanAddWaveHardwarePoolInput(InputPoolUsage usage)
    {
        if (!usage.IsHardwareMixingEnabled)
        {
            return usage.WaveHardwareInputs < 4 || CanAddSoftwarePoolInput(usage);
        }

        return CanAddSoftwarePoolInput(usage);
    }

    /// <summary>
    /// With hardware mixing on, every Wave input takes a pool slot; otherwise the first four are
    /// free. Example: six Wave inputs with mixing off use two slots.
    /// </summary>
    private static int WaveSoftwarePoolSlots(InputPoolUsage usage)
    {
        return usage.IsHardwareMixingEnabled
            ? usage.WaveHardwareInputs
            : Math.Max(0, usage.WaveHardwareInputs - 4);
    }
}
