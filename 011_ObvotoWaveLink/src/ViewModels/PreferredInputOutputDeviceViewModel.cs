/*
 * Keeps an input device picker and an output device picker in step with the present Windows audio
 * devices of a device list view model, and passes the picked devices and lock flags on to an audio
 * device manager. The constructor copies the present devices into local collections, picks a
 * starting selection from saved settings or the system default, and wraps each collection in a
 * view sorted by FriendlyName. Collection-change handlers then mirror adds, removes and resets
 * from the source lists. The selection-changed partial methods keep a selected device that is not
 * present listed, so the picker can still show it. All event subscriptions are dropped when the
 * device list view model raises IsDisposing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ComponentModel;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.WaveLink.AppLogic.Services.DeviceSupport;
using Obvoto.WaveLink.AppLogic.Settings;
using Obvoto.WaveLink.ViewModels.AudioDevices;
using Obvoto.WaveLink.ViewModels.Devices;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.WinUI.Collections;

namespace Obvoto.WaveLink.ViewModels;

internal partial class PreferredInputOutputDeviceViewModel : ObservableObject
{
    private readonly IAudioDeviceManager _audioDeviceManager;
    /// <summary>
    /// Supplies the present input and output devices and the wider GenericIOEDevices list; its two
    /// present-device collections are watched through CollectionChanged.
    /// </summary>
    private readonly DeviceListViewModel _deviceListViewModel;
    private readonly ISettingsService _settingsService;

    /// <summary>
    /// Setting any of these generated properties runs the matching On...Changed partial method near
    /// the end of the class, which writes to the audio device manager.
    /// </summary>
    [ObservableProperty]
    private bool _lockDefaultInputDevice;
    [ObservableProperty]
    private bool _lockDefaultOutputDevice;
    [ObservableProperty]
    private GenericIODeviceViewModel? _selectedInputDevice;

    [ObservableProperty]
    private GenericIODeviceViewModel? _selectedOutputDevice;

    /// <summary>
    /// These hold the same item instances as the source lists, but as separate collections, so they
    /// can also hold a selected device that is not present.
    /// </summary>
    public ObservableCollection<GenericIODeviceViewModel> InputDevices { get; }
    public AdvancedCollectionView InputDevicesView { get; }
    public ObservableCollection<GenericIODeviceViewModel> OutputDevices { get; }
    public AdvancedCollectionView OutputDevicesView { get; }

    public PreferredInputOutputDeviceViewModel(IAudioDeviceManager audioDeviceManager, DeviceListViewModel deviceListViewModel, ISettingsService settingsService)
    {
        _audioDeviceManager = audioDeviceManager;
        _deviceListViewModel = deviceListViewModel;
        _settingsService = settingsService;

        // These assignments run OnLock...Changed, which writes the same flag back;
        // SelectedInputDevice and SelectedOutputDevice are still null here, so no preferred device
        // is written.
        LockDefaultInputDevice = _audioDeviceManager.LockDefaultInputDevice;
        LockDefaultOutputDevice = _audioDeviceManager.LockDefaultOutputDevice;

        var inputDevices = new ObservableCollection<GenericIODeviceViewModel>();
        foreach (var deviceViewModel in _deviceListViewModel.PresentWindowsInputDevices)
        {
            inputDevices.Add(deviceViewModel);
        }
        InputDevices = inputDevices;
        // Assigning the backing field skips OnSelectedInputDeviceChanged, so nothing is written to
        // the manager during construction and the list is fixed up by hand just below.
        _selectedInputDevice = GetPreferredInputDeviceViewModel();
        // A saved device found only among known devices is appended, so the selection has a
        // matching item in the list.
        if (_selectedInputDevice is not null && !_selectedInputDevice.IsPresent)
        {
            InputDevices.Add(_selectedInputDevice);
        }
        // Live shaping is off, so a later FriendlyName change on an item does not by itself
        // re-sort the view.
        InputDevicesView = new AdvancedCollectionView(InputDevices, false);
        InputDevicesView.SortDescriptions.Add(new SortDescription("FriendlyName", SortDirection.Ascending));

        var outputDevices = new ObservableCollection<GenericIODeviceViewModel>();
        foreach (var deviceViewModel in _deviceListViewModel.PresentWindowsOutputDevices)
        {
            outputDevices.Add(deviceViewModel);
        }
        OutputDevices = outputDevices;
        _selectedOutputDevice = GetPreferredOutputDeviceViewModel();
        if (_selectedOutputDevice is not null && !_selectedOutputDevice.IsPresent)
        {
            OutputDevices.Add(_selectedOutputDevice);
        }
        OutputDevicesView = new AdvancedCollectionView(OutputDevices, false);
        OutputDevicesView.SortDescriptions.Add(new SortDescription("FriendlyName", SortDirection.Ascending));

        // Subscribing last matters because the handlers write into InputDevices and OutputDevices,
        // which must already exist.
        _deviceListViewModel.PresentWindowsInputDevices.CollectionChanged += OnPresentWindowsInputDevicesChanged;
        _deviceListViewModel.PresentWindowsOutputDevices.CollectionChanged += OnPresentWindowsOutputDevicesChanged;
        _deviceListViewModel.IsDisposing += OnDeviceListViewModelIsDisposing;
    }

    private void OnPresentWindowsInputDevicesChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        // Only Add, Remove and Reset are handled; Replace and Move events are ignored.
        switch (e.Action)
        {
            case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                HandleInputAdd(e.NewItems);
                break;
            case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                HandleInputRemove(e.OldItems);
                break;
            case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
                HandleInputReset();
                break;
        }
    }

    private void HandleInputAdd(System.Collections.IList? items)
    {
        if (items is null)
        {
            return;
        }

        foreach (var item in items)
        {
            if (item is not GenericIODeviceViewModel vm)
            {
                continue;
            }

            // When the selection is a non-present entry with the arriving DeviceId, the arriving
            // instance is added and selected, and OnSelectedInputDeviceChanged then removes the
            // old entry, leaving one entry for that id.
            if (SelectedInputDevice is { IsPresent: false } selected && selected.DeviceId == vm.DeviceId)
            {
                InputDevices.Add(vm);
                SelectedInputDevice = vm;
            }
            else if (!InputDevices.Any(d => d.DeviceId == vm.DeviceId))
            {
                // Otherwise the device is added only if no entry with its DeviceId is listed, so a
                // repeated add does not create a duplicate.
                InputDevices.Add(vm);
            }
        }
    }

    private void HandleInputRemove(System.Collections.IList? items)
    {
        if (items is null)
        {
            return;
        }

        foreach (var item in items)
        {
            // The selected device is never removed here, so a device that disappears while
            // selected stays listed and selected.
            if (item is GenericIODeviceViewModel vm && vm != SelectedInputDevice)
            {
                InputDevices.Remove(vm);
            }
        }
    }

    private void HandleInputReset()
    {
        // Example: list {A, B selected, C} with source now {B, D}: A and C are removed, B is
        // skipped as already listed by id, D is added, giving {B, D}.
        HandleInputRemove(InputDevices.ToList());
        HandleInputAdd(_deviceListViewModel.PresentWindowsInputDevices.ToList());
    }

    private void OnPresentWindowsOutputDevicesChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        // Same dispatch as the input handler, applied to the output lists.
        switch (e.Action)
        {
            case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                HandleOutputAdd(e.NewItems);
                break;
            case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                HandleOutputRemove(e.OldItems);
                break;
            case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
                HandleOutputReset();
                break;
        }
    }

    private void HandleOutputAdd(System.Collections.IList? items)
    {
        if (items is null)
        {
            return;
        }

        foreach (var item in items)
        {
            if (item is not GenericIODeviceViewModel vm)
            {
                continue;
            }

            // Same swap as the input side: the present instance replaces a non-present selection
            // with the same DeviceId.
            if (SelectedOutputDevice is { IsPresent: false } selected && selected.DeviceId == vm.DeviceId)
            {
                OutputDevices.Add(vm);
                SelectedOutputDevice = vm;
            }
            else if (!OutputDevices.Any(d => d.DeviceId == vm.DeviceId))
            {
                OutputDevices.Add(vm);
            }
        }
    }

    private void HandleOutputRemove(System.Collections.IList? items)
    {
        if (items is null)
        {
            return;
        }

        foreach (var item in items)
        {
            // As on the input side, the selected output device is kept listed.
            if (item is GenericIODeviceViewModel vm && vm != SelectedOutputDevice)
            {
                OutputDevices.Remove(vm);
            }
        }
    }

    private void HandleOutputReset()
    {
        // Reset keeps only the selected entry, then re-adds each present device whose id is not
        // already listed.
        HandleOutputRemove(OutputDevices.ToList());
        HandleOutputAdd(_deviceListViewModel.PresentWindowsOutputDevices.ToList());
    }

    private GenericIODeviceViewModel? GetPreferredInputDeviceViewModel()
    {
        // Resolution order: the saved id among present devices, then among all GenericIOEDevices,
        // and finally the system default.
        var defaultDeviceSettings = _settingsService.Get<DefaultDeviceSettings>(AppLogicSettings.DefaultDeviceSettings);
        // Missing settings or an empty saved id go straight to the system default.
        if (string.IsNullOrEmpty(defaultDeviceSettings?.DefaultInputDeviceId))
        {
            return GetSystemDefaultInputDeviceViewModel();
        }

        var preferredId = defaultDeviceSettings.DefaultInputDeviceId;

        var presentDevice = _deviceListViewModel.PresentWindowsInputDevices.FirstOrDefault(d => d.DeviceId == preferredId);
        if (presentDevice is not null)
        {
            return presentDevice;
        }

        // This may return a device that is not present; the constructor then appends it to
        // InputDevices.
        var knownDevice = _deviceListViewModel.GenericIOEDevices.FirstOrDefault(d => d.DeviceId == preferredId);
        if (knownDevice is not null)
        {
            return knownDevice;
        }

        return GetSystemDefaultInputDeviceViewModel();
    }

    private GenericIODeviceViewModel? GetPreferredOutputDeviceViewModel()
    {
        var defaultDeviceSettings = _settingsService.Get<DefaultDeviceSettings>(AppLogicSettings.DefaultDeviceSettings);
        if (string.IsNullOrEmpty(defaultDeviceSettings?.DefaultOutputDeviceId))
        {
            return GetSystemDefaultOutputDeviceViewModel();
        }

        var preferredId = defaultDeviceSettings.DefaultOutputDeviceId;

        var presentDevice = _deviceListViewModel.PresentWindowsOutputDevices.FirstOrDefault(d => d.DeviceId == preferredId);
        if (presentDevice is not null)
        {
            return presentDevice;
        }

        var knownDevice = _deviceListViewModel.GenericIOEDevices.FirstOrDefault(d => d.DeviceId == preferredId);
        if (knownDevice is not null)
        {
            return knownDevice;
        }

        return GetSystemDefaultOutputDeviceViewModel();
    }
    
    private GenericIODeviceViewModel? GetSystemDefaultInputDeviceViewModel()
    {
        // Matches the manager's default endpoint id against present devices; with no default or no
        // match it falls back to the first present device, or null when none are present.
        var defaultDeviceId = _audioDeviceManager.GetDefaultInputDevice()?.EndpointId;
        if (defaultDeviceId is not null)
        {
            var presentDevice = _deviceListViewModel.PresentWindowsInputDevices.FirstOrDefault(d => d.DeviceId == defaultDeviceId);
            if (presentDevice is not null)
            {
                return presentDevice;
            }
        }

        return _deviceListViewModel.PresentWindowsInputDevices.FirstOrDefault();
    }

    private GenericIODeviceViewModel? GetSystemDefaultOutputDeviceViewModel()
    {
        // Same lookup as the input version, against the output devices.
        var defaultDeviceId = _audioDeviceManager.GetDefaultOutputDevice()?.EndpointId;
        if (defaultDeviceId is not null)
        {
            var presentDevice = _deviceListViewModel.PresentWindowsOutputDevices.FirstOrDefault(d => d.DeviceId == defaultDeviceId);
            if (presentDevice is not null)
            {
                return presentDevice;
            }
        }

        return _deviceListViewModel.PresentWindowsOutputDevices.FirstOrDefault();
    }

    private void OnDeviceListViewModelIsDisposing(object? sender, EventArgs e)
    {
        // Unhooks all three handlers, so the list no longer calls into this view model or holds a
        // reference to it through these events.
        _deviceListViewModel.IsDisposing -= OnDeviceListViewModelIsDisposing;
        _deviceListViewModel.PresentWindowsInputDevices.CollectionChanged -= OnPresentWindowsInputDevicesChanged;
        _deviceListViewModel.PresentWindowsOutputDevices.CollectionChanged -= OnPresentWindowsOutputDevicesChanged;
    }

    partial void OnLockDefaultInputDeviceChanged(bool value)
    {
        // The lock flag is always forwarded, but the preferred device is only written when locking
        // on with a present selection; otherwise the manager's current preferred device is left as
        // is.
        _audioDeviceManager.LockDefaultInputDevice = value;

        if (value && SelectedInputDevice is { IsPresent: true } preferred)
        {
            _audioDeviceManager.PreferredDefaultInputDevice = preferred.IODevice.AudioDeviceModel;
        }
    }

    partial void OnLockDefaultOutputDeviceChanged(bool value)
    {
        // Mirrors the input lock handler for the output device.
        _audioDeviceManager.LockDefaultOutputDevice = value;

        if (value && SelectedOutputDevice is { IsPresent: true } preferred)
        {
            _audioDeviceManager.PreferredDefaultOutputDevice = preferred.IODevice.AudioDeviceModel;
        }
    }

    partial void OnSelectedInputDeviceChanged(GenericIODeviceViewModel? oldValue, GenericIODeviceViewModel? newValue)
    {
        // Unlike the lock handler, this writes on every change with no presence check, including
        // null when the selection is cleared.
        _audioDeviceManager.PreferredDefaultInputDevice = newValue?.IODevice.AudioDeviceModel;

        // A non-present entry only exists in the list to back the selection, so it is removed once
        // something else is selected.
        if (oldValue is { IsPresent: false } && oldValue != newValue)
        {
            InputDevices.Remove(oldValue);
        }

        // A newly selected non-present device is added so the picker has an item to show for it.
        if (newValue is { IsPresent: false } && !InputDevices.Contains(newValue))
        {
            InputDevices.Add(newValue);
        }
    }

    partial void OnSelectedOutputDeviceChanged(GenericIODeviceViewModel? oldValue, GenericIODeviceViewModel? newValue)
    {
        // Output counterpart of OnSelectedInputDeviceChanged, with the same add and remove rules
        // for non-present entries.
        _audioDeviceManager.PreferredDefaultOutputDevice = newValue?.IODevice.AudioDeviceModel;

        if (oldValue is { IsPresent: false } && oldValue != newValue)
        {
            OutputDevices.Remove(oldValue);
        }

        if (newValue is { IsPresent: false } && !OutputDevices.Contains(newValue))
        {
            OutputDevices.Add(newValue);
        }
    }
}
