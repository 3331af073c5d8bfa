using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Datatypes;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Models.Prompter.Display;
using Obvoto.Prompter.Services;

namespace Obvoto.Prompter.ViewModels.Content.Display;

/// <summary>
/// Exposes the bindable per-prompter window settings: window mode, fullscreen toggle and the display the
/// window should appear on. Every value is read from and written to <see cref="ISettingsService"/> scoped to
/// the device's serial number. Publishes <see cref="WindowModeChangeRequested"/>,
/// <see cref="DisplayChangeRequested"/> and <see cref="FullscreenChangeRequested"/> so the live window can
/// re-apply its placement without being closed and reopened.
/// </summary>
public sealed partial class DisplaySettingsViewModel : ObservableObject, IDisposable
{
    private readonly string _serialNumber;
    private readonly IPrompterDisplay _prompterDisplay;
    private readonly ISettingsService _settingsService;
    private readonly IDisplayAreaService _displayAreaService;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private bool _isAdoptingDisplay;

    /// <summary>
    /// Window placement the prompter should use. Changing this persists the value for the device, raises
    /// property changes for the dependent helpers and fires <see cref="WindowModeChangeRequested"/>.
    /// </summary>
    [ObservableProperty]
    internal partial EnumViewModel<PrompterWindowMode> SelectedWindowMode { get; set; }

    /// <summary>
    /// Supported window placements exposed to the window-mode combobox. Virtual prompters do not offer the
    /// fullscreen mode. Every entry is a <see cref="PrompterWindowModeOption"/>.
    /// </summary>
    internal ObservableCollection<EnumViewModel<PrompterWindowMode>> WindowModes { get; }

    /// <summary>
    /// The <see cref="WindowModes"/> entry for the currently selected mode, cast to
    /// <see cref="PrompterWindowModeOption"/>. Setting <see langword="null"/> is ignored.
    /// </summary>
    internal PrompterWindowModeOption? SelectedWindowModeOption
    {
        get => FindWindowMode(SelectedWindowMode.Value) as PrompterWindowModeOption;
        set
        {
            if (value is not null)
            {
                SelectedWindowMode = value;
            }
        }
    }

    /// <summary>
    /// Whether the floating window should render fullscreen. Changing this persists the value for the device
    /// and fires <see cref="FullscreenChangeRequested"/>.
    /// </summary>
    [ObservableProperty]
    internal partial bool IsFullscreen { get; set; }

    /// <summary>
    /// Effective mode the prompter window should present: <see cref="PrompterWindowMode.Fullscreen"/> when the
    /// floating mode is selected and <see cref="IsFullscreen"/> is on, otherwise the selected mode.
    /// </summary>
    internal PrompterWindowMode PresentationMode =>
        SelectedWindowMode.Value is PrompterWindowMode.Floating && IsFullscreen
            ? PrompterWindowMode.Fullscreen
            : SelectedWindowMode.Value;

    /// <summary>
    /// Returns <see langword="true"/> when <see cref="SelectedWindowMode"/> is <see cref="PrompterWindowMode.Notch"/>.
    /// </summary>
    internal bool IsNotchWindowMode =>
        EnumViewModel<PrompterWindowMode>.ValueComparer(SelectedWindowMode, PrompterWindowMode.Notch);

    /// <summary>
    /// Returns <see langword="true"/> when <see cref="SelectedWindowMode"/> is <see cref="PrompterWindowMode.Floating"/>.
    /// </summary>
    public bool IsFloatingWindowMode =>
        EnumViewModel<PrompterWindowMode>.ValueComparer(SelectedWindowMode, PrompterWindowMode.Floating);

    /// <summary>
    /// Whether the display selector should be shown. It is hidden in floating mode.
    /// </summary>
    public bool IsDisplaySelectorVisible => !IsFloatingWindowMode;

    /// <summary>
    /// Display the window should appear on. Changing this persists the display id for the device and, unless
    /// the change comes from <see cref="AdoptDisplay"/>, fires <see cref="DisplayChangeRequested"/>.
    /// </summary>
    [ObservableProperty]
    internal partial DisplayAreaInfo SelectedDisplay { get; set; }

    /// <summary>
    /// Effective display of the prompter window: the prompter's own <see cref="IPrompterDisplay.DisplayArea"/>
    /// for a <see cref="PrompterType.PhysicalPrompter"/>, otherwise <see cref="SelectedDisplay"/>.
    /// </summary>
    internal DisplayAreaInfo FixedDisplayInfo =>
        _prompterDisplay.Type is not PrompterType.PhysicalPrompter
            ? SelectedDisplay
            : _prompterDisplay.DisplayArea;

    /// <summary>
    /// Available display choices bound to the combobox. Kept in sync with
    /// <see cref="IDisplayAreaService.DisplayAreaAdded"/> and <see cref="IDisplayAreaService.DisplayAreaRemoved"/>.
    /// </summary>
    internal ObservableCollection<DisplayAreaInfo> Displays { get; }

    /// <summary>
    /// Seeds the window mode, fullscreen flag and selected display from the device's persisted settings, fills
    /// <see cref="Displays"/> from the display catalog and subscribes to its add/remove events.
    /// </summary>
    /// <param name="serialNumber">Device serial number; scopes every setting read or written.</param>
    /// <param name="prompterDisplay">Prompter whose type determines the supported window modes.</param>
    /// <param name="displayAreaService">Service supplying the display catalog and its add/remove events.</param>
    /// <param name="settingsService">Service backing persistence.</param>
    /// <param name="dispatcher">Dispatcher used to marshal display catalog events back to the UI thread.</param>
    internal DisplaySettingsViewModel(
        string serialNumber,
        IPrompterDisplay prompterDisplay,
        IDisplayAreaService displayAreaService,
        ISettingsService settingsService,
        IDispatcherQueueWrapper dispatcher)
    {
        _serialNumber = serialNumber;
        _prompterDisplay = prompterDisplay;
        _settingsService = settingsService;
        _displayAreaService = displayAreaService;
        _dispatcher = dispatcher;

        // Virtual prompters never offer fullscreen as a window mode; this flag filters the option
        // list and remaps any stored fullscreen mode below.
        bool isVirtualPrompter = prompterDisplay.Type == PrompterType.VirtualPrompter;

        // Every entry is built as a PrompterWindowModeOption, so SetWindowModeLockedName and
        // SelectedWindowModeOption can cast entries found by FindWindowMode.
        WindowModes = new ObservableCollection<EnumViewModel<PrompterWindowMode>>(
            Enum.GetValues<PrompterWindowMode>()
                .Where(mode => !isVirtualPrompter || mode is not PrompterWindowMode.Fullscreen)
                .Select(mode => (EnumViewModel<PrompterWindowMode>)new PrompterWindowModeOption(mode)));

        PrompterWindowMode storedWindowMode = settingsService.Get(Settings.WindowMode.WithScope(serialNumber));
        bool storedIsFloatingWindowFullscreen = settingsService.Get(Settings.IsFloatingWindowFullscreen.WithScope(serialNumber));

        // A virtual prompter with a stored Fullscreen mode is mapped to Floating with the
        // fullscreen flag on, so PresentationMode still resolves to Fullscreen without that entry
        // in WindowModes.
        if (isVirtualPrompter && storedWindowMode is PrompterWindowMode.Fullscreen)
        {
            storedWindowMode = PrompterWindowMode.Floating;
            storedIsFloatingWindowFullscreen = true;
        }

        // IsFullscreen is set before SelectedWindowMode, so PresentationMode already sees the
        // stored flag when the mode's change handler raises its notification. Both assignments
        // write the values back to settings through their change handlers, including any remapped
        // virtual-prompter mode.
        IsFullscreen = storedIsFloatingWindowFullscreen;
        // FindWindowMode returns the list entry when one exists, so the combobox selection matches
        // an item by reference.
        SelectedWindowMode = FindWindowMode(storedWindowMode);

        ObservableCollection<DisplayAreaInfo> displays = [];

        foreach (DisplayAreaInfo displayArea in displayAreaService.DisplayAreas.Values)
        {
            displays.Add(displayArea);
        }

        Displays = displays;
        // If no display matches the stored id, including an empty stored id, SelectedDisplay stays
        // null despite the non-null annotation, and readers must allow for that.
        SelectedDisplay = Displays.FirstOrDefault(d => d.DisplayDeviceId == settingsService.Get(Settings.FixedDisplayId.WithScope(serialNumber)))!;

        // Subscriptions are made only after Displays is filled, and Dispose removes them.
        displayAreaService.DisplayAreaAdded += OnDisplayAreaAdded;
        displayAreaService.DisplayAreaRemoved += OnDisplayAreaRemoved;
    }

    /// <summary>
    /// Returns the <see cref="WindowModes"/> entry matching <paramref name="mode"/>, or a bare
    /// <see cref="EnumViewModel{TEnum}"/> for <paramref name="mode"/> if no entry exists.
    /// </summary>
    internal EnumViewModel<PrompterWindowMode> FindWindowMode(PrompterWindowMode mode) =>
        WindowModes.FirstOrDefault(option => option.Value == mode) ?? mode;

    /// <summary>
    /// Sets <paramref name="lockedName"/> as the <see cref="PrompterWindowModeOption.LockedName"/> of the
    /// <see cref="WindowModes"/> entry for <paramref name="mode"/>. Passing <see langword="null"/> unlocks the
    /// entry. No-op when no matching option exists.
    /// </summary>
    internal void SetWindowModeLockedName(PrompterWindowMode mode, string? lockedName)
    {
        if (FindWindowMode(mode) is PrompterWindowModeOption option)
        {
            option.LockedName = lockedName;
        }
    }

    private void OnDisplayAreaRemoved(object? sender, DisplayAreaInfo e)
    {
        // Catalog events may arrive off the UI thread, so collection changes are queued to the
        // dispatcher. A false return from TryEnqueue means the change is dropped.
        _dispatcher.TryEnqueue(() =>
        {
            // Removing a display leaves SelectedDisplay unchanged, even when it was the removed
            // one.
            Displays.Remove(e);
        });
    }

    private void OnDisplayAreaAdded(object? sender, DisplayAreaInfo e)
    {
        _dispatcher.TryEnqueue(() =>
        {
            Displays.Add(e);
        });
    }

    /// <summary>
    /// Selects the display with the given id without raising DisplayChangeRequested, though the id
    /// is still persisted. Nothing happens when the id is already selected or not present in
    /// Displays.
    /// </summary>
    internal void AdoptDisplay(string displayDeviceId)
    {
        if (SelectedDisplay?.DisplayDeviceId == displayDeviceId)
        {
            return;
        }

        DisplayAreaInfo? displayArea = Displays.FirstOrDefault(display => display.DisplayDeviceId == displayDeviceId);

        if (displayArea is null)
        {
            return;
        }

        // The flag is set only while this assignment runs and is cleared in finally, so a throwing
        // handler cannot leave later user changes silenced.
        _isAdoptingDisplay = true;

        try
        {
            SelectedDisplay = displayArea;
        }
        finally
        {
            _isAdoptingDisplay = false;
        }
    }

    /// <summary>
    /// Unsubscribes from the <see cref="IDisplayAreaService"/> catalog events.
    /// </summary>
    public void Dispose()
    {
        _displayAreaService!.DisplayAreaAdded -= OnDisplayAreaAdded;
        _displayAreaService.DisplayAreaRemoved -= OnDisplayAreaRemoved;
    }

    /// <summary>
    /// Persists the new value to <see cref="Settings.WindowMode"/> for the device, raises property changes for
    /// the dependent properties and publishes <see cref="WindowModeChangeRequested"/>.
    /// </summary>
    partial void OnSelectedWindowModeChanged(EnumViewModel<PrompterWindowMode> oldValue, EnumViewModel<PrompterWindowMode> newValue)
    {
        PrompterWindowMode newMode = newValue.Value;

        // Persisting comes before the notifications and the event, so handlers that read settings
        // see the new mode.
        _settingsService!.Set(Settings.WindowMode.WithScope(_serialNumber), newMode);

        // These computed properties depend on SelectedWindowMode and raise no notifications of
        // their own.
        OnPropertyChanged(nameof(SelectedWindowModeOption));
        OnPropertyChanged(nameof(IsNotchWindowMode));
        OnPropertyChanged(nameof(IsFloatingWindowMode));
        OnPropertyChanged(nameof(IsDisplaySelectorVisible));
        OnPropertyChanged(nameof(PresentationMode));

        WindowModeChangeRequested?.Invoke(this, new ValueChangedEventArgs<PrompterWindowMode>
        {
            NewValue = newMode,
            OldValue = oldValue.Value
        });
    }

    /// <summary>
    /// Persists the new value to <see cref="Settings.IsFloatingWindowFullscreen"/> for the device, raises the
    /// <see cref="PresentationMode"/> property change and publishes <see cref="FullscreenChangeRequested"/>.
    /// </summary>
    partial void OnIsFullscreenChanged(bool value)
    {
        _settingsService!.Set(Settings.IsFloatingWindowFullscreen.WithScope(_serialNumber), value);

        OnPropertyChanged(nameof(PresentationMode));

        FullscreenChangeRequested?.Invoke(this, value);
    }

    /// <summary>
    /// Persists the new display id to <see cref="Settings.FixedDisplayId"/> (an empty string for
    /// <see langword="null"/>) and, unless the display is being adopted, publishes
    /// <see cref="DisplayChangeRequested"/>.
    /// </summary>
    partial void OnSelectedDisplayChanged(DisplayAreaInfo oldValue, DisplayAreaInfo newValue)
    {
        // A null selection is stored as an empty string, which matches no display when the
        // settings are read back.
        _settingsService!.Set(Settings.FixedDisplayId.WithScope(_serialNumber), newValue?.DisplayDeviceId ?? string.Empty);

        // Adopted displays still persist but do not ask the window to move again.
        if (_isAdoptingDisplay)
        {
            return;
        }

        DisplayChangeRequested?.Invoke(this, new ValueChangedEventArgs<DisplayAreaInfo>
        {
            NewValue = newValue,
            OldValue = oldValue
        });
    }

    internal event EventHandler<ValueChangedEventArgs<PrompterWindowMode>>? WindowModeChangeRequested;
    internal event EventHandler<ValueChangedEventArgs<DisplayAreaInfo>>? DisplayChangeRequested;
    internal event EventHandler<bool>? FullscreenChangeRequested;
}
