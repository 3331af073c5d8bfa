
namespace Obvoto.WaveLink.AppLogic.Services.HardwareMixingObserver;

/// <summary>
/// Tells whether the hardware mixer of a Wave device mixes the inputs, and when that changes.
/// </summary>
public interface IHardwareMixingObserverService
{
    event EventHandler<bool>? HardwareMixingStateChanged;
    bool IsHardwareMixingEnabled { get; }
}
