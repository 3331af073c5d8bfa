using Obvoto.WaveCast.Services;
using static Obvoto.WaveCast.Services.WaveCastAPI;

namespace Obvoto.WaveCast.Models;

/// <summary>
/// The quality of the connection, as the engine measures and reports it.
/// </summary>
public class StabilityModel
{
    public event BackendConnection.StabilityChangedHandler? StabilityChanged;

    public StabilityModel(BackendConnection backendConnection)
    {
        backendConnection.StabilityChanged += stability => StabilityChanged?.Invoke(stability);
    }

    public Stability GetCurrentStability() => (Stability)WaveCastAPI.GetCurrentConnectionQuality();
}
