/*
 * Keeps the most recently copied list of plugin export data in memory and raises ClipboardChanged
 * after each Copy or Clear so listeners can refresh.
 */
using System.Collections.Generic;
using Obvoto.WaveLink.AppLogic.Services.AudioPluginHost;

namespace Obvoto.WaveLink.Services;

public class AudioEffectClipboardService : IAudioEffectClipboardService
{
    public IReadOnlyList<PluginExportData>? ClipboardData { get; private set; }
    /// <summary>
    /// An empty list counts as no data, so copying zero plugins leaves HasData false even though
    /// ClipboardData is not null.
    /// </summary>
    public bool HasData => ClipboardData is { Count: > 0 };

    /// <inheritdoc />
    public event EventHandler? ClipboardChanged;

    /// <inheritdoc />
    public void Copy(IReadOnlyList<PluginExportData> data)
    {
        ClipboardData = data;
        ClipboardChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <inheritdoc />
    public void Clear()
    {
        ClipboardData = null;
        ClipboardChanged?.Invoke(this, EventArgs.Empty);
    }
}
