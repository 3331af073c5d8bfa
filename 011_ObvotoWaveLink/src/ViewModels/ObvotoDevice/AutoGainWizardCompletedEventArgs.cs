using static Obvoto.WaveLink.AppLogic.Definitions.WaveDeviceDefinitions;

namespace Obvoto.WaveLink.ViewModels.ObvotoDevice;


/// <summary>
/// Event args for AutoGainWizardCompleted
/// </summary>
public record struct AutoGainWizardCompletedEventArgs(
    AutoGainWizardResult Result, AutoGainWizardTriggerSource Source);
