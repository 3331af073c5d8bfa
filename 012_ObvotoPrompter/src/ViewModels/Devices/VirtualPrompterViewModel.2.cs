/*
 * Runs the onboarding, on/off and licensing behaviour of a software-only prompter device. The
 * constructor reads the per-serial onboarded and window-enabled settings, builds the licensing
 * view model and pushes its locked window-mode name to the window controller. While onboarding is
 * pending, InitializeAsync skips window creation, and ContinueOnboarding or CompleteOnboarding
 * later create or show the window. IsOnboardingPreviewStepActive and IsPrompterOn together decide
 * visibility through CanShowPrompterWindow. Handlers attached to display settings and licensing
 * are detached in DismissOnboarding or Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.EventTracking;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Helpers;
using Obvoto.Prompter.Models.Prompter.Display;
using Obvoto.Prompter.ViewModels.Content.Camera;
using Obvoto.Prompter.ViewModels.Content.Chat;
using Obvoto.Prompter.ViewModels.Content.Display;
using Obvoto.Prompter.ViewModels.Content.Script;
using Obvoto.Studio.Common.Services;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Devices;

internal sealed partial class VirtualPrompterViewModel : BasePrompterViewModel
{
    private readonly ISettingsService _settingsService;
    private readonly ILocalizationManager _localizationManager;
    private readonly IEventTrackerService _eventTrackerService;
    /// <summary>
    /// Set the first time TrackInitializedOnce runs, so repeated InitializeAsync calls on this
    /// instance send the initialized event only once.
    /// </summary>
    private bool _isInitializationTracked;

    public event EventHandler? RequestRemove;

    public VirtualPrompterViewModel(
        IPrompterDisplay prompterDisplay,
        IPrompterWindowFactory prompterWindowFactory,
        IDispatcherQueueWrapper dispatcher,
        ILoggerFactory loggerFactory,
        ISettingsService settingsService,
        IAppThemeWatcher appThemeWatcher,
        IScriptModeViewModelFactory scriptModeViewModelFactory,
        IChatModeViewModelFactory chatModeViewModelFactory,
        IDisplayModeViewModelFactory displayModeViewModelFactory,
        ICameraCrosshairViewModelFactory cameraCrosshairViewModelFactory,
        ILocalizationManager localizationManager,
        IEventTrackerService eventTrackerService,
        IVirtualPrompterLicensingViewModelFactory licensingFactory)
        : base(prompterDisplay, prompterWindowFactory, dispatcher, loggerFactory, settingsService,
               appThemeWatcher, scriptModeViewModelFactory, chatModeViewModelFactory,
               displayModeViewModelFactory, cameraCrosshairViewModelFactory, localizationManager)
    {
        // Display is the only content mode offered for this device.
        ContentModes = EnumViewModel<PrompterContentMode>.CreateCollection([
            PrompterContentMode.Display,
        ]).ToList();

        _settingsService      = settingsService;
        _localizationManager  = localizationManager;
        _eventTrackerService  = eventTrackerService;

        // The same flag feeds both Licensing and IsOnboardingRequired, so both start in agreement.
        var isOnboardingPending = !settingsService.GetIsDeviceOnboarded(Id.SerialNumber);
        // Licensing must exist before IsOnboardingRequired is assigned below, because
        // OnIsOnboardingRequiredChanged writes to Licensing.
        Licensing = licensingFactory.Create(
            SerialNumber,
            PrompterContentController,
            ScriptMode,
            DisplayMode.DisplaySettingsViewModel,
            isOnboardingPending);
        Licensing.PropertyChanged += OnLicensingPropertyChanged;

        // Initial push; OnLicensingPropertyChanged only covers later changes.
        PrompterWindowController.SetWindowModeLockedName(Licensing.LockedWindowModeName);

        IsOnboardingRequired = isOnboardingPending;
        SelectedOnboardingWindowMode = PrompterWindowMode.Notch;
        // If the stored value is true, the generated setter runs OnIsPrompterOnChanged, which
        // stores the same value back.
        IsPrompterOn = settingsService.Get(Obvoto.Prompter.Configuration.Settings.IsPrompterWindowEnabled.WithScope(Id.SerialNumber));
        // Set explicitly so the window stays hidden when the stored value is false and the change
        // callback never ran.
        PrompterWindowController.KeepWindowHidden = !IsPrompterOn;

        if (IsOnboardingRequired)
        {
            var displayModeViewModel = DisplayMode.DisplaySettingsViewModel;
            // Picks a display only if none is chosen: the primary one, else the first; with an
            // empty list it stays null.
            displayModeViewModel.SelectedDisplay ??=
                displayModeViewModel.Displays.FirstOrDefault(d => d.IsPrimary)
                ?? displayModeViewModel.Displays.FirstOrDefault();
            // Attached only during onboarding and detached by DismissOnboarding or Dispose.
            displayModeViewModel.PropertyChanged += OnDisplaySettingsPropertyChanged;
        }
    }

    public override string ModelName => _localizationManager.Get("PrompterSettings_Model_Virtual");
    public override IList<EnumViewModel<PrompterContentMode>> ContentModes { get; }

    [ObservableProperty]
    public partial bool IsPrompterOn { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsDeviceContentVisible))]
    public partial bool IsOnboardingRequired { get; set; }
    public bool IsDeviceContentVisible => !IsOnboardingRequired;

    [ObservableProperty]
    public partial bool IsOnboardingPreviewStepActive { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsNotchModeSelected), nameof(IsFloatingModeSelected), nameof(IsDisplaySelectionVisible))]
    public partial PrompterWindowMode SelectedOnboardingWindowMode { get; set; }
    public bool IsNotchModeSelected
    {
        get => SelectedOnboardingWindowMode == PrompterWindowMode.Notch;
        // A false write is ignored, so unchecking one radio-style option cannot clear the mode;
        // only a true write switches it.
        set { if (value) SelectedOnboardingWindowMode = PrompterWindowMode.Notch; }
    }

    public bool IsFloatingModeSelected
    {
        get => SelectedOnboardingWindowMode == PrompterWindowMode.Floating;
        set { if (value) SelectedOnboardingWindowMode = PrompterWindowMode.Floating; }
    }

    /// <summary>
    /// The display picker only applies to Notch mode.
    /// </summary>
    public bool IsDisplaySelectionVisible => IsNotchModeSelected;

    private void OnDisplaySettingsPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName != nameof(DisplaySettingsViewModel.SelectedDisplay))
        {
            return;
        }

        // Outside the preview step a new display choice hides an already created window; the hide
        // is queued on the dispatcher.
        if (!IsOnboardingPreviewStepActive && IsPrompterWindowCreated)
        {
            Dispatcher.TryEnqueue(PrompterWindowController.HidePrompterWindow);
        }
    }

    public override Task InitializeAsync()
    {
        // Tracked even when onboarding defers window creation.
        TrackInitializedOnce();

        if (IsOnboardingRequired)
        {
            Logger.LogInformation("Virtual prompter {DeviceName} awaits onboarding; deferring window creation", Name);
            // The window is created later by ContinueOnboarding or CompleteOnboarding.
            return Task.CompletedTask;
        }

        return base.InitializeAsync();
    }

    private void TrackInitializedOnce()
    {
        if (_isInitializationTracked)
        {
            return;
        }

        _isInitializationTracked = true;

        // Both objects are disposed when the method returns, after TrackEvent.
        using var deviceInfo = PrompterEventTracking.CreateVirtualPrompterDeviceInfo(Id.SerialNumber);
        using var data = EventDataFactory.VirtualPrompterInitialized(deviceInfo);
        _eventTrackerService.TrackEvent(data);
    }

    /// <summary>
    /// The camera preview can only be hosted while the virtual prompter is turned on and onboarding is complete.
    /// </summary>
    internal override bool CanHostCameraPreview => base.CanHostCameraPreview && IsPrompterOn && !IsOnboardingRequired;

    /// <summary>A virtual prompter does not report camera preview support.</summary>
    internal override bool SupportsCameraPreview => false;

    /// <summary>
    /// A virtual prompter shows no window while it is turned off. While it is turned on, the shared prompter
    /// window is normally shown; during first-time onboarding it stays hidden until the preview step, when
    /// the prompter becomes visible so the user can pick the display.
    /// </summary>
    protected override bool CanShowPrompterWindow() =>
        IsPrompterOn && (!IsOnboardingRequired || IsOnboardingPreviewStepActive);

    /// <summary>
    /// Turns the virtual prompter off (hides the shared prompter window). It stays connected, so the user can
    /// turn it back on. The setting is purely local - no device command is sent. Only valid while
    /// onboarding is complete (<see cref="IsOnboardingRequired"/> is false).
    /// </summary>
    internal override void TurnOff()
    {
        // The on/off state is left unchanged while onboarding is pending.
        if (IsOnboardingRequired)
        {
            return;
        }

        IsPrompterOn = false;
    }

    internal void ContinueOnboarding()
    {
        // The mode is applied before the window is created or shown, so it opens in the chosen
        // mode; raising the flag lets CanShowPrompterWindow allow it while onboarding is still
        // required.
        ApplySelectedOnboardingWindowMode();
        IsOnboardingPreviewStepActive = true;

        if (IsPrompterWindowCreated)
        {
            ShowPrompterWindowForCurrentModeIfAllowed();
        }
        else
        {
            // With no window yet, one is created and revealed when ready.
            CreatePrompterWindow(revealWindowWhenReady: true, presentPrompterFullscreenIfOnboarded: true);
        }
    }

    internal void GoBackToModeSelection()
    {
        // With the flag cleared, CanShowPrompterWindow returns false during onboarding, and the
        // visible window is hidden explicitly.
        IsOnboardingPreviewStepActive = false;
        PrompterWindowController.HidePrompterWindow();
    }

    internal void ApplySelectedOnboardingWindowMode()
    {
        // Maps the chosen enum value to the matching entry in the display settings.
        DisplayMode.DisplaySettingsViewModel.SelectedWindowMode =
            DisplayMode.DisplaySettingsViewModel.FindWindowMode(SelectedOnboardingWindowMode);
    }

    internal void CompleteOnboarding()
    {
        // After DismissOnboarding the flag is not consulted, since CanShowPrompterWindow then
        // depends only on IsPrompterOn.
        if (IsOnboardingRequired)
        {
            IsOnboardingPreviewStepActive = true;
        }

        if (IsPrompterWindowCreated)
        {
            ShowPrompterWindowForCurrentModeIfAllowed();
        }
        else
        {
            CreatePrompterWindow(revealWindowWhenReady: true, presentPrompterFullscreenIfOnboarded: true);
        }
    }

    internal void MarkOnboardingCompleted()
    {
        // Only persists the state for the next construction with this serial number;
        // IsOnboardingRequired is cleared by DismissOnboarding.
        _settingsService.SetIsDeviceOnboarded(Id.SerialNumber, true);
    }

    internal void DismissOnboarding()
    {
        // Stops display changes from hiding the window once onboarding ends.
        DisplayMode.DisplaySettingsViewModel.PropertyChanged -= OnDisplaySettingsPropertyChanged;
        IsOnboardingPreviewStepActive = false;
        // Also updates Licensing.IsOnboardingPending and makes IsDeviceContentVisible true through
        // the change notifications.
        IsOnboardingRequired     = false;
    }

    internal void ResetOnboardingPreview()
    {
        // Returns to the state before the preview step; the window is hidden only if it exists.
        IsOnboardingPreviewStepActive = false;

        if (IsPrompterWindowCreated)
        {
            PrompterWindowController.HidePrompterWindow();
        }
    }

    /// <summary>
    /// Raises <see cref="RequestRemove"/> so the host devices view model can remove this device. A virtual
    /// prompter never connects to hardware, so there is nothing to disconnect.
    /// </summary>
    [RelayCommand]
    public void Remove()
    {
        RequestRemove?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Virtual-prompter licensing state. Exposed so the view can bind to it directly.
    /// </summary>
    public VirtualPrompterLicensingViewModel Licensing { get; }

    private void OnLicensingPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only these two licensing properties change the locked window-mode name.
        if (e.PropertyName is nameof(VirtualPrompterLicensingViewModel.IsWindowModeLocked) or
                              nameof(VirtualPrompterLicensingViewModel.WindowModeAccessibleName))
        {
            PrompterWindowController.SetWindowModeLockedName(Licensing.LockedWindowModeName);
        }
    }

    protected override void OnPrompterApiReady()
    {
        base.OnPrompterApiReady();
        // Re-sends licensing state once the renderer API is ready; the returned task is not
        // awaited.
        Licensing.RepushToRendererAsync();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Removing a handler that was never added does nothing in C#, so this runs whether or
            // not onboarding was pending.
            DisplayMode.DisplaySettingsViewModel.PropertyChanged -= OnDisplaySettingsPropertyChanged;
            Licensing.PropertyChanged -= OnLicensingPropertyChanged;
            Licensing.Dispose();
        }

        base.Dispose(disposing);
    }

    partial void OnIsPrompterOnChanged(bool value)
    {
        // Persisted per serial number, so the on/off choice survives a restart.
        _settingsService.Set(Obvoto.Prompter.Configuration.Settings.IsPrompterWindowEnabled.WithScope(Id.SerialNumber), value);
        PrompterWindowController.KeepWindowHidden = !value;

        if (value)
        {
            // The window is only shown when turning on; turning off relies on KeepWindowHidden.
            ShowPrompterWindowForCurrentModeIfAllowed();
        }
    }

    partial void OnIsOnboardingRequiredChanged(bool value)
    {
        // Keeps the licensing view model's onboarding flag equal to this one after every change.
        Licensing.IsOnboardingPending = value;
    }
}
