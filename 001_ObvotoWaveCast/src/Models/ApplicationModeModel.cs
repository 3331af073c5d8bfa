using Obvoto.WaveCast.Services;
using static Obvoto.WaveCast.Services.WaveCastAPI;

namespace Obvoto.WaveCast.Models;

/// <summary>
/// Holds the role the engine gives this computer: the gaming PC sends its audio to the streaming
/// PC. The engine reports every change with its ModeChange message.
/// </summary>
public class ApplicationModeModel
{
    public record ModeItem(PCType Type)
    {
        public int ID => (int)Type;
    }

    private ModeItem? _currentMode;

    public event Action? ModeChanged;

    public ApplicationModeModel(BackendConnection backendConnection)
    {
        backendConnection.ModeChanged += HandleModeChanged;
    }

    public bool IsGamingMode => _currentMode?.Type == PCType.Gaming;

    public bool IsStreamingMode => _currentMode?.Type == PCType.Streaming;

    /// <summary>
    /// Asks the engine; null when it reports no known mode.
    /// </summary>
    public ModeItem? GetCurrentMode() => ToModeItem(WaveCastAPI.GetCurrentMode());

    public void HandleModeChanged(int mode)
    {
        _currentMode = ToModeItem(mode);
        ModeChanged?.Invoke();
    }

    private static ModeItem? ToModeItem(int mode) => Enum.IsDefined((PCType)mode) ? new ModeItem((PCType)mode) : null;
}
