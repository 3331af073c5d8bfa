using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.BaseClasses.Core.DriverUpdate;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.Configuration;
using Obvoto.WaveLink.DataTypes;
using Obvoto.WaveLink.Services;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.Media.Capture;
using Windows.System;

namespace Obvoto.WaveLink.ViewModels.DriverAndPermissions
{
    /// <summary>
    /// The ViewModel for <see cref="Obvoto.WaveLink.Views.DriverAndPermissions"/> UI component. 
    /// </summary>
    internal partial class DriverAndPermissionsViewModel : ObservableObject, IDisposable
    {
        private readonly DriverAndPermissionsService _service;
        private readonly List<ActionItems> _actionItems = [];

        private int _currentActionItemIndex = 0;
        private bool _isRequestWaveLinkMicAccessDialogResultNo = false;
        private bool _locationAccessSkipped = false;

        readonly ILocalizationManager _localizationManager;
        readonly ISettingsService _settingsService;
        readonly ILogger<DriverAndPermissionsViewModel> _logger;

        /// <summary>
        /// Sends a notification whith its parameter if driver & permissions have been resolved 
        /// </summary>
        public TaskCompletionSource<bool> NotifyFinished { get; init; } = new();

        /// <summary>
        /// Sets the Title of ~/Views/DriverAndPermissions
        /// </summary>
        public string Title
        {
            get 
            {
                // The title differs between the first app start and later starts, where the screen
                // appears because access is missing again.
                return !this._settingsService.Get<bool>(WaveLinkSettings.IsFirstAppStart)
                    ? this._localizationManager.Get("DriverAndPermissions_Title_RequiresAccess")
                    : this._localizationManager.Get("DriverAndPermissions_Title_GetStarted");
            }
        }

        /// <summary>
        /// Whether the view of "Install Driver" will be shown.
        /// </summary>
        public bool ShowInstallDriver => ShowActionItem(ActionItems.InstallDriver);

        /// <summary>
        /// Whether the indicator for "Install Driver" is enabled.
        /// </summary>
        public bool IsInstallDriverEnabled => IsActionItemEnabled(ActionItems.InstallDriver);

        /// <summary>
        /// Whether the button for "Install Driver" will be shown.
        /// </summary>
        public bool ShowButtonForInstallDriver => ShowButtonForActionItem(ActionItems.InstallDriver);

        /// <summary>
        /// Whether the description for "Install Driver" will be shown.
        /// </summary>
        public bool ShowDescriptionForInstallDriver => ShowDescriptionForActionItem(ActionItems.InstallDriver);

        /// <summary>
        /// Whether the checkmark for "Install Driver" will be shown.
        /// </summary>
        public bool IsInstallDriverDone => this._service.IsActionItemDone(ActionItems.InstallDriver);

        /// <summary>
        /// The ordinal index for "Install Driver".
        /// </summary>
        public string IndexOfInstallDriver => GetDisplayIndexOfActionItem(ActionItems.InstallDriver);

        /// <summary>
        /// Whether the view of "Request Global Microphone Access" will be shown.
        /// </summary>
        public bool ShowRequestGlobalMicAccess => ShowActionItem(ActionItems.RequestGlobalMicAccess);

        /// <summary>
        /// Whether the indicator for "Request Global Microphone Access" is enabled.
        /// </summary>
        public bool IsRequestGlobalMicAccessEnabled => IsActionItemEnabled(ActionItems.RequestGlobalMicAccess);

        /// <summary>
        /// Whether the button for "Request Global Microphone Access" will be shown.
        /// </summary>
        public bool ShowButtonForRequestGlobalMicAccess => ShowButtonForActionItem(ActionItems.RequestGlobalMicAccess);

        /// <summary>
        /// Whether the description for "Request Global Microphone Access" will be shown.
        /// </summary>
        public bool ShowDescriptionForRequestGlobalMicAccess => ShowDescriptionForActionItem(ActionItems.RequestGlobalMicAccess);

        /// <summary>
        /// Whether the checkmark for "Request Global Microphone Access" will be shown.
        /// </summary>
        public bool IsRequestGlobalMicAccessDone => this._service.IsActionItemDone(ActionItems.RequestGlobalMicAccess);

        /// <summary>
        /// The ordinal index for "Request Global Microphone Access".
        /// </summary>
        public string IndexOfRequestGlobalMicAccess => GetDisplayIndexOfActionItem(ActionItems.RequestGlobalMicAccess);

        /// <summary>
        /// Whether the view of "Request Wave Link Microphone Access" will be shown.
        /// </summary>
        public bool ShowRequestWaveLinkMicAccess => ShowActionItem(ActionItems.RequestWaveLinkMicAccess);

        /// <summary>
        /// Whether the indicator for "Request Wave Link Microphone Access" is enabled.
        /// </summary>
        public bool IsRequestWaveLinkMicAccessEnabled => IsActionItemEnabled(ActionItems.RequestWaveLinkMicAccess);

        /// <summary>
        /// Whether the dialog-button for "Request Wave Link Microphone Access" will be shown.
        /// </summary>
        public bool ShowDialogButtonForRequestWaveLinkMicAccess =>
            ShowButtonForActionItem(ActionItems.RequestWaveLinkMicAccess)
            && !this._service.CanShowDialogForRequestWaveLinkMicAccess;

        /// <summary>
        /// Whether the settings-button for "Request Wave Link Microphone Access" will be shown.
        /// </summary>
        public bool ShowSettingsButtonForRequestWaveLinkMicAccess =>
            ShowButtonForActionItem(ActionItems.RequestWaveLinkMicAccess)
            && !ShowDialogButtonForRequestWaveLinkMicAccess;

        /// <summary>
        /// Whether the description for "Request Wave Link Microphone Access" will be shown.
        /// </summary>
        public bool ShowDescriptionForRequestWaveLinkMicAccess => ShowDescriptionForActionItem(ActionItems.RequestWaveLinkMicAccess);

        /// <summary>
        /// Whether the warning-icon for "Request Wave Link Microphone Access" will be shown.
        /// </summary>
        public bool ShowErrorIconForRequestWaveLinkMicAccess => this._isRequestWaveLinkMicAccessDialogResultNo && !IsRequestWaveLinkMicAccessDone;

        /// <summary>
        /// Whether the checkmark for "Request Wave Link Microphone Access" will be shown.
        /// </summary>
        public bool IsRequestWaveLinkMicAccessDone => this._service.IsActionItemDone(ActionItems.RequestWaveLinkMicAccess);

        /// <summary>
        /// The ordinal index for "Request Wave Link Microphone Access".
        /// </summary>
        public string IndexOfRequestWaveLinkMicAccess => GetDisplayIndexOfActionItem(ActionItems.RequestWaveLinkMicAccess);

        /// <summary>
        /// Whether the view of "Request Location Access" will be shown.
        /// </summary>
        public bool ShowRequestLocationAccess => ShowActionItem(ActionItems.RequestLocationAccess);

        /// <summary>
        /// Whether the indicator for "Request Location Access" is enabled.
        /// </summary>
        public bool IsRequestLocationAccessEnabled => IsActionItemEnabled(ActionItems.RequestLocationAccess);

        /// <summary>
        /// Whether the dialog-button for "Request Location Access" will be shown.
        /// </summary>
        public bool ShowDialogButtonForRequestLocationAccess =>
            ShowButtonForActionItem(ActionItems.RequestLocationAccess)
            && this._service.CanPromptForLocationAccess;

        /// <summary>
        /// Whether the settings-button for "Request Location Access" will be shown.
        /// </summary>
        public bool ShowSettingsButtonForRequestLocationAccess =>
            ShowButtonForActionItem(ActionItems.RequestLocationAccess)
            && !ShowDialogButtonForRequestLocationAccess;

        /// <summary>
        /// Whether the skip-button for "Request Location Access" will be shown.
        /// </summary>
        public bool ShowSkipButtonForRequestLocationAccess => ShowButtonForActionItem(ActionItems.RequestLocationAccess);

        /// <summary>
        /// Whether the description for "Request Location Access" will be shown.
        /// </summary>
        public bool ShowDescriptionForRequestLocationAccess => ShowDescriptionForActionItem(ActionItems.RequestLocationAccess);

        /// <summary>
        /// Whether the checkmark for "Request Location Access" will be shown.
        /// </summary>
        public bool IsRequestLocationAccessDone => this._service.IsActionItemDone(ActionItems.RequestLocationAccess);

        /// <summary>
        /// The ordinal index for "Request Location Access".
        /// </summary>
        public string IndexOfRequestLocationAccess => GetDisplayIndexOfActionItem(ActionItems.RequestLocationAccess);

        /// <summary>
        /// If two or more action items are being displayed in this window,
        /// then this property is true.
        /// </summary>
        public bool AreTwoOrMoreActionItemsExisting => this._actionItems.Count >= 3;

        private ActionItems CurrentActionItem => this._actionItems[_currentActionItemIndex];

        public DriverAndPermissionsViewModel(
            DriverAndPermissionsService driverAndPermissionsService,
            ILocalizationManager localizationManager,
            ISettingsService settingsService,
            ILoggerFactory loggerFactory)
        {
            this._service = driverAndPermissionsService;
            this._localizationManager = localizationManager;
            this._settingsService = settingsService;
            this._logger = loggerFactory.CreateLogger<DriverAndPermissionsViewModel>();

            // With no pending steps the screen has nothing to show, so completion is signalled at
            // once and no event subscription is made; Dispose still unsubscribes, which is
            // harmless for a handler never added.
            if (this._service.ActionItems.IsEmpty())
            {
                NotifyFinished.TrySetResult(true);
                return;
            }

            InitializeActionItems();
            // Runs the async update synchronously so every bound property is correct before the
            // view first reads it. If Finished is already current, this blocks the constructor for
            // the one-second delay.
            UpdateUIAsync().GetAwaiter().GetResult();
            // Subscribed only after the first update so a change event cannot run UpdateUIAsync
            // while the list is still being built.
            this._service.ActionItemsChanged += OnActionItemsChanged;
        }

        public void Dispose()
        {
            this._service.ActionItemsChanged -= OnActionItemsChanged;
        }

        /// <summary>
        /// Initializes action items, which will be displayed in UI.
        /// </summary>
        private void InitializeActionItems()
        {
            this._actionItems.Clear();

            this._actionItems.AddRange(this._service.ActionItems);

            // Finished is appended as a sentinel after the real steps; the current index reaching
            // it is what signals completion, and IsActionItemEnabled relies on it comparing
            // greater than every real step in the enum.
            this._actionItems.Add(ActionItems.Finished);
        }

        /// <summary>
        /// Updates the list of action items by checking if action items are already done,
        /// or they are pending.
        /// </summary>
        private void UpdateActionItems()
        {
            // Pass the old state into the local scope
            var snapshot = new List<ActionItems>(this._actionItems);

            this._actionItems.Clear();

            // Rebuilds the list in enum declaration order, keeping every item that was shown
            // before even when it is now done, so completed steps stay visible with their
            // checkmark and their display numbers do not shift. Items not shown before are added
            // only if the service reports them as not done.
            this._actionItems.AddRange(Enum.GetValues<ActionItems>().Where(actionItem =>
                snapshot.Contains(actionItem) || !this._service.IsActionItemDone(actionItem)));
        }

        /// <summary>
        /// Updates the UI based on current state of action items.
        /// </summary>
        /// <param name="bringToFront"></param>
        private async Task UpdateUIAsync(bool bringToFront = false)
        {
            UpdateActionItems();
            // The index is the first item not yet resolved; since Finished is never reported done
            // by the service in shown code, it normally lands on Finished once every real step is
            // done or skipped. If nothing is unresolved, FindIndex returns -1 and
            // CurrentActionItem would throw on the list lookup.
            this._currentActionItemIndex = this._actionItems.FindIndex(actionItem => !IsActionItemResolved(actionItem));

            // We (re)trigger getter-calls and UI updates for each property.
            OnPropertyChanged(nameof(ShowInstallDriver));
            OnPropertyChanged(nameof(IsInstallDriverEnabled));
            OnPropertyChanged(nameof(ShowButtonForInstallDriver));
            OnPropertyChanged(nameof(ShowDescriptionForInstallDriver));
            OnPropertyChanged(nameof(IsInstallDriverDone));
            OnPropertyChanged(nameof(IndexOfInstallDriver));

            OnPropertyChanged(nameof(ShowRequestGlobalMicAccess));
            OnPropertyChanged(nameof(IsRequestGlobalMicAccessEnabled));
            OnPropertyChanged(nameof(ShowButtonForRequestGlobalMicAccess));
            OnPropertyChanged(nameof(ShowDescriptionForRequestGlobalMicAccess));
            OnPropertyChanged(nameof(IsRequestGlobalMicAccessDone));
            OnPropertyChanged(nameof(IndexOfRequestGlobalMicAccess));

            OnPropertyChanged(nameof(ShowRequestWaveLinkMicAccess));
            OnPropertyChanged(nameof(IsRequestWaveLinkMicAccessEnabled));
            OnPropertyChanged(nameof(ShowDialogButtonForRequestWaveLinkMicAccess));
            OnPropertyChanged(nameof(ShowSettingsButtonForRequestWaveLinkMicAccess));
            OnPropertyChanged(nameof(ShowDescriptionForRequestWaveLinkMicAccess));
            OnPropertyChanged(nameof(ShowErrorIconForRequestWaveLinkMicAccess));
            OnPropertyChanged(nameof(IsRequestWaveLinkMicAccessDone));
            OnPropertyChanged(nameof(IndexOfRequestWaveLinkMicAccess));

            OnPropertyChanged(nameof(ShowRequestLocationAccess));
            OnPropertyChanged(nameof(IsRequestLocationAccessEnabled));
            OnPropertyChanged(nameof(ShowDialogButtonForRequestLocationAccess));
            OnPropertyChanged(nameof(ShowSettingsButtonForRequestLocationAccess));
            OnPropertyChanged(nameof(ShowSkipButtonForRequestLocationAccess));
            OnPropertyChanged(nameof(ShowDescriptionForRequestLocationAccess));
            OnPropertyChanged(nameof(IsRequestLocationAccessDone));
            OnPropertyChanged(nameof(IndexOfRequestLocationAccess));
            OnPropertyChanged(nameof(AreTwoOrMoreActionItemsExisting));

            if (bringToFront)
            {
                // Raises the main window because the user may have just returned from a system
                // dialog or settings page.
                App.Current.ShowMainWindow();
            }

            if (this.CurrentActionItem == ActionItems.Finished)
            {
                // Leaves the final state with all checkmarks on screen for one second before
                // completion is reported. TrySetResult keeps a second arrival here, from a command
                // and the change event together, from throwing.
                await Task.Delay(1000);
                NotifyFinished.TrySetResult(true);
            }
        }

        private bool IsActionItemResolved(ActionItems actionItem)
        {
            // A skipped location step counts as resolved only for moving the current index;
            // IsActionItemDone still reports it not done, so its checkmark stays hidden and its
            // description stays visible.
            if (actionItem == ActionItems.RequestLocationAccess && this._locationAccessSkipped)
                return true;

            return this._service.IsActionItemDone(actionItem);
        }

        private bool ShowActionItem(ActionItems actionItem)
        {
            return this._actionItems.Contains(actionItem);
        }

        private bool IsActionItemEnabled(ActionItems actionItem)
        {
            // Compares enum order, so every step up to and including the current one is enabled;
            // this assumes the enum declares steps in display order with Finished last.
            return this.CurrentActionItem >= actionItem;
        }

        private bool ShowButtonForActionItem(ActionItems actionItem)
        {
            return this.CurrentActionItem == actionItem;
        }

        private bool ShowDescriptionForActionItem(ActionItems actionItem)
        {
            return !this._service.IsActionItemDone(actionItem);
        }

        private string GetDisplayIndexOfActionItem(ActionItems actionItem)
        {
            // One-based position in the current list, e.g. the second shown step yields "2.". An
            // item not in the list gives IndexOf -1 and thus "0.".
            return (this._actionItems.IndexOf(actionItem) + 1).ToString() + ".";
        }

        private bool IsLastDisplayedActionItem(ActionItems actionItem)
        {
            // The item at index ^2 is the last real step, because Finished always sits last. With
            // fewer than two entries there is no real step, so this returns false.
            return this._actionItems.Count >= 2 ? actionItem == this._actionItems[^2] : false;
        }

        [RelayCommand]
        private async Task InstallDriverAsync()
        {
            DriverUpdateResult updateResult = await this._service.InstallDriverAsync();

            // Other results refresh nothing here and depend on the service raising
            // ActionItemsChanged.
            if (updateResult == DriverUpdateResult.SuccessRebootNeeded)
            {
                await UpdateUIAsync(bringToFront: true);
            }
        }

        [RelayCommand]
        private async Task OpenSettingsForGlobalMicAccessAsync()
        {
            await Windows.System.Launcher.LaunchUriAsync(new Uri("ms-settings:privacy-microphone"));
        }

        [RelayCommand]
        private async Task ShowWaveLinkMicAccessDialogAsync()
        {
            // Force trigger of permissions dialog
            try
            {
                // Initializing an audio capture is used to make the system show its microphone
                // consent prompt. A denial or any other failure is only logged, because the
                // outcome is read afterwards from the service.
                MediaCapture mediaCapture = new();
                MediaCaptureInitializationSettings settings = new()
                {
                    StreamingCaptureMode = StreamingCaptureMode.Audio,
                    MediaCategory = MediaCategory.Other,
                };
                await mediaCapture.InitializeAsync(settings);
                // Disposed right away since the capture was needed only to trigger the prompt. If
                // InitializeAsync throws, this line is not reached.
                mediaCapture.Dispose();
            }
            catch (Exception ex)
            {
                this._logger.LogWarning(ex, "Error when requesting Wave Link microphone access per dialog");
            }

            // Only a refusal needs an update from here; when access is granted the service is
            // expected to raise ActionItemsChanged, which refreshes the UI.
            if (!this._service.IsWaveLinkMicrophoneAccessEnabled)
            {
                // Stays set for the lifetime of this instance; the error icon hides again only
                // once access is done.
                this._isRequestWaveLinkMicAccessDialogResultNo = true;
                await UpdateUIAsync(bringToFront: true);
            }
        }

        [RelayCommand]
        private async Task OpenSettingsForWaveLinkMicAccessAsync()
        {
            // Should open SystemSettings for Obvoto Wave for user to set Mic permission manually.
            await Windows.System.Launcher.LaunchUriAsync(new Uri("ms-settings:appsfeatures-app"));
        }

        [RelayCommand]
        private async Task RequestLocationAccessAsync()
        {
            await this._service.RequestLocationAccessAsync();
            // Refreshes regardless of the outcome so the dialog or settings button reflects
            // whether prompting is still possible.
            await UpdateUIAsync(bringToFront: true);
        }

        [RelayCommand]
        private async Task OpenSettingsForLocationAccessAsync()
        {
            await Windows.System.Launcher.LaunchUriAsync(new Uri("ms-settings:privacy-location"));
        }

        [RelayCommand]
        private async Task SkipLocationAccessAsync()
        {
            this._locationAccessSkipped = true;
            await UpdateUIAsync(bringToFront: true);
        }

        /// <summary>
        /// Async void because it is an event handler; an exception thrown inside UpdateUIAsync is
        /// not observed by the caller and goes to the synchronization context.
        /// </summary>
        private async void OnActionItemsChanged(object sender, EventArgs e)
        {
            await UpdateUIAsync(bringToFront: true);
        }
    }
}
