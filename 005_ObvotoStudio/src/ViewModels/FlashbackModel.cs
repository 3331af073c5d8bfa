/*
 * Holds flashback recording options as observable properties, with one constructor that stores a
 * settings service and a copy constructor that takes the three option values from another
 * instance.
 */
using Obvoto.BaseClasses.Core.Settings;
using CommunityToolkit.Mvvm.ComponentModel;
using System;

namespace Obvoto.Studio.ViewModels;


internal partial class FlashbackModel : ObservableObject
{

  [ObservableProperty] private bool _useChunkedRecording;
  [ObservableProperty] private bool _isFlashbackEnabled = true;
  [ObservableProperty] private TimeSpan _maxDuration = TimeSpan.FromMinutes(30);


  private readonly ISettingsService _settings;

  public FlashbackModel(ref FlashbackModel other)
  {
    // Assigns the backing fields directly, so no property-change notifications are raised for the
    // copied values.
    _useChunkedRecording = other._useChunkedRecording;
    _isFlashbackEnabled = other._isFlashbackEnabled;
    _maxDuration = other._maxDuration;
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
