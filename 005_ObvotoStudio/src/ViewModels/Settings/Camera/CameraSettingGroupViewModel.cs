using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.Collections;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Studio.Common.Ui;
using Obvoto.Studio.Models.VideoDevice;

namespace Obvoto.Studio.ViewModels.Settings.Camera;

/// <summary>
/// Collapsible section of camera settings. Persists its expanded state per device
/// through <see cref="ExpandableSectionState"/>, defers camera property change
/// notifications while it restores its settings together as its default-reset
/// action, and lets derived groups re-evaluate the enabled state of gated settings.
/// </summary>
internal abstract partial class CameraSettingGroupViewModel : SettingItemViewModel
{
    private readonly ObservableCollection<SettingItemViewModel> _settings = new();
    private readonly ExpandableSectionState _expansionState;

    protected CameraSettingGroupViewModel(
        IVideoDeviceModel model,
        IDispatcherQueueWrapper dispatcher,
        string sectionKey,
        ISettingsService settingsService,
        IAudioVideoState audioVideoState = null)
        : base(model, dispatcher, audioVideoState)
    {
        Settings = new FilteredObservableCollection<SettingItemViewModel>(_settings, setting => setting.IsShown);
        // Without this, a child changing IsShown later would not be added to or removed from the
        // filtered view.
        Settings.SetObservedProperties(nameof(SettingItemViewModel.IsShown));
        // The key combines device and section, so each device keeps its own expanded state per
        // group. When Info is null the device part is just "Device.".
        _expansionState = new ExpandableSectionState(
            settingsService,
            "Device." + model.Info?.SettingsKey,
            "CameraGroup." + sectionKey,
            defaultExpanded: true);
        // Forwards the persisted state's change so bindings on this group's IsExpanded update too.
        _expansionState.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(_expansionState.IsExpanded))
            {
                OnPropertyChanged(nameof(IsExpanded));
            }
        };
    }

    /// <summary>The group's child settings that are currently shown.</summary>
    public FilteredObservableCollection<SettingItemViewModel> Settings { get; }

    /// <summary>Whether the group is expanded, persisted per device and group.</summary>
    public bool IsExpanded
    {
        get => _expansionState.IsExpanded;
        set => _expansionState.IsExpanded = value;
    }

    /// <summary>True while the group's default-restore action is writing its child settings.</summary>
    [ObservableProperty, NotifyPropertyChangedFor(nameof(IsInteractive))]
    public partial bool IsRestoringDefaults { get; private set; }

    /// <summary>False while a default-restore action is writing, disabling every control in the group.</summary>
    public bool IsInteractive => !IsRestoringDefaults;

    internal sealed override async Task RestoreDefaultsAsync()
    {
        // Disposed at the end of the method, after the finally block, so deferred property
        // notifications fire only once IsRestoringDefaults is false again and enabled states are
        // re-evaluated.
        using var deferral = Model.DeferCameraPropertyChanged();
        IsRestoringDefaults = true;
        try
        {
            await RestoreGroupDefaultsAsync();
        }
        finally
        {
            IsRestoringDefaults = false;
            // One re-evaluation after the restore, because OnGatingSourceChanged skips it while
            // restoring.
            UpdateEnabledStates();
        }
    }

    /// <summary>
    /// Restores every child setting's default in one gesture.
    /// </summary>
    protected abstract Task RestoreGroupDefaultsAsync();

    /// <summary>Re-evaluates the disabled state of gated child settings; groups override this.</summary>
    protected virtual void UpdateEnabledStates()
    {
    }

    /// <summary>Re-evaluates gated child settings after an Auto/Lock state refresh.</summary>
    protected void OnGatingSourceChanged()
    {
        // Skipped mid-restore so children aren't toggled between stages.
        if (!IsRestoringDefaults)
        {
            UpdateEnabledStates();
        }
    }

    /// <summary>
    /// Shared two-phase default restore for a gated pair: the side writable while
    /// Auto is away from its default is restored first, then Auto returns to its
    /// default state and the side writable in that state is restored. A locked Auto
    /// is unlocked up front.
    /// </summary>
    protected static async Task RestoreAutoGatedDefaultsAsync(
        AutoToggleSettingViewModel auto,
        AutoLockToggleSettingViewModel autoLock,
        Func<bool, Task> restoreGatedDefaultsAsync)
    {
        if (autoLock != null)
        {
            await autoLock.ClearLockAsync();
        }

        // With no Auto toggle there is no gating order to respect, so both sides are restored
        // directly.
        if (auto == null)
        {
            await restoreGatedDefaultsAsync(false);
            await restoreGatedDefaultsAsync(true);
            return;
        }

        // Read the device default up front; fall back to the current state when it is unknown.
        var defaultIsAuto = await auto.GetDefaultIsOnAsync();
        // A null default means the device reported none; the current state then becomes the
        // target.
        var target = defaultIsAuto ?? auto.IsOn;
        var reachedTarget = false;
        try
        {
            // Move Auto away from its target so the side writable in the opposite state can be restored first.
            if (auto.IsOn == target)
            {
                // If Auto already sits at the target it is moved off first; otherwise it is
                // already on the opposite side and no write is needed. The result of this write is
                // not checked.
                await auto.WriteAutoAsync(target, !target);
            }

            // Stage 1: restore the side that is writable while Auto is in the opposite state.
            await restoreGatedDefaultsAsync(!target);

            // Stage 2: move Auto to its default and note whether the write reached it.
            reachedTarget = await auto.WriteAutoAsync(!target, target);

            // Stage 3: restore the side that is writable in the target state.
            await restoreGatedDefaultsAsync(target);
        }
        finally
        {
            // reachedTarget stays false if stage 1 or 2 throws or the stage 2 write fails, so the
            // device is read back instead of assuming a state.
            if (reachedTarget)
            {
                // The target Auto state is proven; apply it to the model.
                auto.ApplyAutoState(target);
            }
            else
            {
                // The Auto state is unknown; read it back from the device.
                await auto.RefreshAutoStateAsync();
            }
        }
    }

    protected void AddSettings(params SettingItemViewModel[] settings)
    {
        foreach (var setting in settings)
        {
            // Null entries are skipped, so groups can pass settings a device may not have.
            if (setting != null)
            {
                _settings.Add(setting);
            }
        }
    }

    public override void Dispose()
    {
        // The group owns its children and disposes them before the filtered view over them.
        foreach (var setting in _settings)
        {
            setting.Dispose();
        }

        Settings.Dispose();
        base.Dispose();
    }
}
