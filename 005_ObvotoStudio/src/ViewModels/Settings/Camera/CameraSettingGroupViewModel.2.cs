/*
 * Keeps a group's camera setting view models in a private list and exposes them through a filtered
 * view that holds only items whose IsShown is true. The group's expanded state is stored through
 * ExpandableSectionState under a key built from the device id and the section key, so each device
 * and section keeps its own state. Subclasses fill the group with AddSettings, and Dispose
 * releases every child before the filtered view and the base.
 */
using System.Collections.ObjectModel;
using Obvoto.BaseClasses.Core.Collections;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Services.WebSocket.Devices;
using Obvoto.Studio.Common.Ui;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

internal abstract partial class CameraSettingGroupViewModel : SettingItemViewModel
{
    private readonly ExpandableSectionState _expansionState;
    private readonly ObservableCollection<SettingItemViewModel> _settings = [];

    protected CameraSettingGroupViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        string sectionKey,
        ISettingsService settingsService,
        IAudioVideoState? audioVideoState = null)
        : base(model, dispatcher, audioVideoState)
    {
        Settings = new FilteredObservableCollection<SettingItemViewModel>(
            _settings,
            setting => setting.IsShown);
        // Names IsShown as the item property the filter watches, so a setting hidden or shown
        // later can move out of or into the visible list.
        Settings.SetObservedProperties(nameof(SettingItemViewModel.IsShown));
        // If model.Info is null, the interpolation yields "Device." with an empty id, so every
        // such model shares one stored state.
        _expansionState = new ExpandableSectionState(
            settingsService,
            $"Device.{model.Info?.Id}",
            $"CameraGroup.{sectionKey}",
            true);
        // Re-raises only IsExpanded changes under this class's own property name, so bindings to
        // this wrapper update when the stored state changes.
        _expansionState.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(ExpandableSectionState.IsExpanded))
            {
                OnPropertyChanged(nameof(IsExpanded));
            }
        };
    }

    public FilteredObservableCollection<SettingItemViewModel> Settings { get; }

    public bool IsExpanded
    {
        get => _expansionState.IsExpanded;
        set => _expansionState.IsExpanded = value;
    }

    /// <summary>
    /// Null entries are skipped, so callers can pass settings that may not exist for this device.
    /// </summary>
    protected void AddSettings(params SettingItemViewModel[] settings)
    {
        foreach (var setting in settings)
        {
            if (setting is not null)
            {
                _settings.Add(setting);
            }
        }
    }

    /// <summary>
    /// Children are disposed first, then the filtered view over them, then the base.
    /// </summary>
    public override void Dispose()
    {
        foreach (var setting in _settings)
        {
            setting.Dispose();
        }

        Settings.Dispose();
        base.Dispose();
    }
}
