/*
 * Holds flashback recording options as observable properties, defaulting to chunked recording off,
 * flashback on and a 30-minute maximum. The copy constructor copies only these three values and
 * leaves the settings service null.
 */
using CommunityToolkit.Mvvm.ComponentModel;

using Obvoto.BaseClasses.Core.Settings;

namespace Obvoto.Studio.Models;

internal partial class FlashbackModel : ObservableObject
{
    private readonly ISettingsService? _settings;

    [ObservableProperty]
    private bool _useChunkedRecording;

    [ObservableProperty]
    private bool _isFlashbackEnabled = true;

    [ObservableProperty]
    private TimeSpan _maxDuration = new TimeSpan(0, 30, 0);

    public FlashbackModel(ref FlashbackModel other)
    {
        _useChunkedRecording = other._useChunkedRecording;
        _isFlashbackEnabled  = other._isFlashbackEnabled;
        _maxDuration         = other._maxDuration;
    }

    public FlashbackModel(ISettingsService settings)
    {
        _settings = settings;
    }

    public void SaveToDisk()
    {
        _ = _settings;
    }
}
