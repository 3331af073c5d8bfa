/*
 * Hosts the app's main navigation shell: a NavigationView whose menu comes from
 * NavigationViewModel and a content frame that every page change goes through via
 * NavigateToPageSafeHelper. User selections are only reported to the view model, and pages change
 * when it raises NavigationTargetCommitted and NavigateForSelectedItem resolves a page context for
 * the committed item. Wizard requests raised by the device behind the current target open
 * onboarding or auto-gain wizards in the same frame. Subscriptions are made and undone from both
 * the navigation and the Loaded/Unloaded lifecycle, with a flag keeping them single. Messenger
 * messages open tutorials, static pages and the settings dialog, and the pane switches to a narrow
 * layout below 1100 pixels of window width.
 */
#pragma warning disable CA1416
namespace Obvoto.WaveLink.Views;

using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.DataTypes;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Promo;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Ui.Behaviors;
using Obvoto.BaseClasses.WinUI.Ui.Controls.Promo;
using Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;
using Obvoto.BaseClasses.WinUI.Ui.Navigation;
using Obvoto.BaseClasses.WinUI.Ui.Resources;
using Obvoto.BaseClasses.WinUI.Views;
using Obvoto.WaveLink.AppLogic.Datatypes.Enums;
using Obvoto.WaveLink.AppLogic.Services.AudioMixing;
using Obvoto.WaveLink.AppLogic.Services.WaveCast;
using Obvoto.WaveLink.DataTypes;
using Obvoto.WaveLink.Notifications;
using Obvoto.WaveLink.Services;
using Obvoto.WaveLink.ViewModels;
using Obvoto.WaveLink.ViewModels.ObvotoDevice;
using Obvoto.WaveLink.ViewModels.Onboarding;
using Obvoto.WaveLink.ViewModels.Onboarding.Device;
using Obvoto.WaveLink.ViewModels.Navigation;
using Obvoto.WaveLink.Views.Navigation;
using Obvoto.WaveLink.Views.Onboarding.MixingTable;
using Obvoto.WaveLink.Views.Settings;
using Obvoto.WaveLink.Views.TopBar;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.System;
using Windows.UI.Core;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;

/// <summary>
/// Window view that contains all other views.
/// </summary>
internal sealed partial class MainView : PageWithTopBar, IRecipient<ITutorial>, IRecipient<EventMessage<StaticPages>>
{
    private readonly ILogger<MainView> _log;
    private readonly IDialogService _dialogService;
    /// <summary>
    /// Bound to the content frame, so every page and wizard shown by this view replaces that
    /// frame's content.
    /// </summary>
    private readonly NavigateToPageSafeHelper _navigateToPageSafeHelper;
    /// <summary>
    /// Creates wizard view models that take a completion callback, used below to return to the
    /// device page when a wizard ends.
    /// </summary>
    private readonly OnboardingWizardLauncher _wizardLauncher;
    private readonly PromoViewModel _promoViewModel;
    private readonly IPresentationModeDisplay _presentationModeDisplay;

    /// <summary>
    /// Both OnNavigatedTo and OnLoaded subscribe, and both OnNavigatedFrom and OnUnloaded
    /// unsubscribe, so this flag keeps handlers from being attached twice or detached when not
    /// attached.
    /// </summary>
    private bool _isSubscribedToViewModelEvents = false;
    /// <summary>
    /// Item that NavigateForSelectedItem last navigated for, compared on re-subscribe so a reload
    /// does not navigate to the same target again.
    /// </summary>
    private NavigationItemClickableViewModel? _lastNavigatedTarget;
    /// <summary>
    /// The one navigation item whose device events this view currently handles; null when none.
    /// </summary>
    private NavigationItemClickableViewModel? _deviceActionSubscriptionTarget;

    /// <summary>
    /// Below this window width the navigation pane switches to its narrow layout.
    /// </summary>
    private const double NarrowPaneLayoutWidthThreshold = 1100.0;

    /// <summary>
    /// Initializes a new instance of the <see cref="MainView"/> class.
    /// </summary>
    public MainView()
    {
        // Must run first, because the named elements used below (TopBarInternal,
        // NavigationViewContentFrame) exist only after it.
        InitializeComponent();

        this.TopBar = TopBarInternal;

        this._log = App.Current.Services.GetRequiredService<ILogger<MainView>>();
        this._dialogService = App.Current.Services.GetRequiredService<IDialogService>();
        this._navigateToPageSafeHelper = new(this.NavigationViewContentFrame);
        this._wizardLauncher = App.Current.Services.GetRequiredService<OnboardingWizardLauncher>();
        this._promoViewModel = App.Current.Services.GetRequiredService<PromoViewModel>();
        this._presentationModeDisplay = App.Current.Services.GetRequiredService<IPresentationModeDisplay>();

        // The string parameter is the key of the settings tab to preselect, passed on to
        // OpenSettingsAsync.
        this.OpenSettingsCommand = new AsyncRelayCommand<string>(this.OpenSettingsAsync);

        // Both registrations route to the two Receive methods in the TopBar region.
        WeakReferenceMessenger.Default.Register<ITutorial>(this);
        WeakReferenceMessenger.Default.Register<EventMessage<StaticPages>>(this);
    }

    /// <summary>
    /// Set in OnNavigatedTo and cleared in OnNavigatedFrom; handlers check it for null because
    /// events and messages can arrive outside that span.
    /// </summary>
    private MainViewModel? MainViewModel { get; set; }

    public IAsyncRelayCommand<string> OpenSettingsCommand { get; }

    /// <summary>
    /// Hidden release badge stays in the sidebar layout but is fully transparent.
    /// Accessibility View removes it from screen-reader traversal.
    /// </summary>
    public static double GetReleaseBadgeOpacity(bool isHidden) => isHidden ? 0.0 : 1.0;

    /// <summary>
    /// Takes the same flag as GetReleaseBadgeOpacity so the badge's visual and screen-reader states
    /// stay in step: Raw when hidden, Content when shown.
    /// </summary>
    public static Microsoft.UI.Xaml.Automation.Peers.AccessibilityView GetReleaseBadgeAccessibilityView(bool isHidden) =>
        isHidden
            ? Microsoft.UI.Xaml.Automation.Peers.AccessibilityView.Raw
            : Microsoft.UI.Xaml.Automation.Peers.AccessibilityView.Content;

    #region Page lifecycle

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        var deviceNavigationCoordinator = App.Current.Services.GetRequiredService<IDeviceNavigationCoordinator>();

        this.MainViewModel = App.Current.Services.GetRequiredService<MainViewModel>();
        // If Loaded already ran, MainViewModel was still null there and that subscribe returned
        // early, so this call does the actual subscribing.
        this.SubscribeToViewModelEvents();

        base.OnNavigatedTo(e);
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // Unsubscribing must come before MainViewModel is cleared, because it needs that reference
        // to detach from NavigationViewModel.
        base.OnNavigatedFrom(e);
        this.UnsubscribeFromViewModelEvents();
        this.MainViewModel = null;
    }

    /// <summary>
    /// MainViewModel is kept here, unlike OnNavigatedFrom, so a later Loaded can subscribe again to
    /// the same view model.
    /// </summary>
    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        this.Bindings.StopTracking();
        this.UnsubscribeFromViewModelEvents();
        this.SizeChanged -= this.OnMainViewSizeChanged;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Restarts compiled bindings stopped by OnUnloaded.
        this.Bindings.Initialize();
        this.SubscribeToViewModelEvents();
        // Removing before adding keeps a single size handler however often Loaded fires.
        this.SizeChanged -= this.OnMainViewSizeChanged;
        SizeChanged += this.OnMainViewSizeChanged;
        // Applies the layout for the current width at once instead of waiting for a size change.
        this.UpdatePaneLayout();
    }

    private void OnMainViewSizeChanged(object sender, SizeChangedEventArgs e)
    {
        this.UpdatePaneLayout();
    }

    private void UpdatePaneLayout()
    {
        // XamlRoot is null before the page is in the visual tree; the width is then 0 and the
        // current layout is left as it is.
        double width = this.XamlRoot?.Size.Width ?? 0;
        if (width <= 0)
        {
            return;
        }

        // Example: width 1099 gives narrow, 1100 or more gives the wide layout.
        var narrow = width < NarrowPaneLayoutWidthThreshold;

        // The pane model decides whether anything changes and calls ApplyInlinePane to apply the
        // result to the control.
        this.MainViewModel?.NavigationViewModel.Pane.SetNarrowLayout(narrow, this.ApplyInlinePane);
    }

    private void ApplyInlinePane(bool isInline)
    {
        NavigationViewPaneLayout.ApplyInlinePane(this.MainNavigationView, isInline);
    }

    /// <summary>
    /// Only the built-in settings item is handled here; other items reach the view model through
    /// SelectionChanged.
    /// </summary>
    private async void MainNavigationView_ItemInvoked(
        NavigationView sender,
        NavigationViewItemInvokedEventArgs args)
    {
        if (args.IsSettingsInvoked)
        {
            await this.OpenSettingsAsync("General");
        }
    }

    /// <summary>
    /// NavigationView selection is a request — the ViewModel decides whether that request becomes the
    /// committed target. The view never navigates for a selection by itself; it merely reports what
    /// the user asked for.
    /// </summary>
    private void MainNavigationView_SelectionChanged(NavigationView sender, NavigationViewSelectionChangedEventArgs args)
    {
        // Deselection (null) and items that are not clickable navigation items are not reported.
        if (args.SelectedItem is not NavigationItemClickableViewModel selectedItem)
        {
            this._log.LogDebug($"{nameof(MainNavigationView_SelectionChanged)}: selectedItem is null — ignoring");
            return;
        }

        var navigationViewModel = this.MainViewModel?.NavigationViewModel;
        if (navigationViewModel is null)
        {
            this._log.LogDebug(
                nameof(MainNavigationView_SelectionChanged) + ": navigationViewModel is null (view already detached) — ignoring selection of '{Type}'",
                selectedItem.GetType().Name);
            return;
        }

        this._log.LogDebug(
            nameof(MainNavigationView_SelectionChanged) + ": reporting selectedItem type={Type}",
            selectedItem.GetType().Name);
        // Does not navigate; if the view model commits the request, NavigationTargetCommitted
        // fires and NavigateForSelectedItem runs.
        navigationViewModel.RequestUserSelection(selectedItem);
    }

    /// <summary>
    /// Renders the frame content for the committed navigation target. Driven by <see cref="NavigationViewModel.CommittedNavigationTarget"/>,
    /// never by raw NavigationView selection — wizard gating and onboarding checks live in
    /// <see cref="NavigationItemContextResolver"/> so the View stays free of navigation decisions.
    /// </summary>
    private void NavigateForSelectedItem(NavigationItemClickableViewModel selectedItem)
    {
        // Done before resolving, so the new target's wizard requests are handled even when no page
        // is shown for it.
        this.UpdateDeviceActionSubscriptions(selectedItem);

        this._log.LogDebug(nameof(NavigateForSelectedItem) + ": resolving context for {Type}", selectedItem.GetType().Name);

        // The resolver gets the wizard launcher and a callback for when a wizard closes or is
        // skipped; a null result means no page to show, and _lastNavigatedTarget then keeps its
        // previous value.
        var navigationContext = NavigationItemContextResolver.ResolveContext(
            selectedItem,
            this._wizardLauncher,
            this.OnWizardClosedOrSkippedForItem);

        if (navigationContext is null)
        {
            return;
        }

        // Remember the target this navigation produced so re-subscribing does not navigate to it again.
        this._lastNavigatedTarget = selectedItem;
        this._navigateToPageSafeHelper.NavigateToPageSafe(navigationContext.PageType, navigationContext.ViewModel);
    }

    /// <summary>
    /// The first matching case decides which device page is shown; any other item type shows
    /// nothing.
    /// </summary>
    private void OnWizardClosedOrSkippedForItem(NavigationItemClickableViewModel item)
    {
        switch (item)
        {
            case NavigationItemXLRProSubDeviceViewModel:
                this.ShowXLRProSubDevicePage();
                break;
            case NavigationItemObvotoDeviceXLRProViewModel:
                this.ShowObvotoDeviceXLRProPage();
                break;
            case NavigationItemObvotoDeviceViewModel:
                this.ShowObvotoDevicePage();
                break;
        }
    }

    /// <summary>
    /// Reads the live NavigationView selection rather than the item that started the wizard, so
    /// nothing is shown if the selection is no longer a device item.
    /// </summary>
    private void ShowObvotoDevicePage()
    {
        var obvotoDeviceViewModel = this.GetSelectedObvotoDeviceViewModel();
        if (obvotoDeviceViewModel is null)
        {
            return;
        }

        // Resolves the device page directly, without the wizard checks made in
        // NavigateForSelectedItem.
        var navigationContext = NavigationItemContextResolver.ResolveObvotoDevicePageContext(obvotoDeviceViewModel);
        this._navigateToPageSafeHelper.NavigateToPageSafe(
            navigationContext.PageType,
            navigationContext.ViewModel);
    }

    private void ShowObvotoDeviceXLRProPage()
    {
        var obvotoDeviceXLRProViewModel = this.GetSelectedObvotoDeviceXLRProViewModel();
        if (obvotoDeviceXLRProViewModel is null)
        {
            return;
        }

        var navigationContext = NavigationItemContextResolver.ResolveObvotoDeviceXLRProPageContext(obvotoDeviceXLRProViewModel);
        this._navigateToPageSafeHelper.NavigateToPageSafe(
            navigationContext.PageType,
            navigationContext.ViewModel);
    }

    private void ShowXLRProSubDevicePage()
    {
        var subDeviceViewModel = this.GetSelectedXLRProSubDeviceViewModel();
        if (subDeviceViewModel is null)
        {
            return;
        }

        // Unlike the device and XLR Pro page contexts, the sub-device context can come back null,
        // and then nothing is shown.
        var navigationContext = NavigationItemContextResolver.ResolveXLRProSubDevicePageContext(subDeviceViewModel);
        if (navigationContext is null)
        {
            return;
        }

        this._navigateToPageSafeHelper.NavigateToPageSafe(
            navigationContext.PageType,
            navigationContext.ViewModel);
    }

    /// <summary>
    /// The default mode runs the full wizard; ShowAutoGainWizard passes ShowAutoGainWizardOnly.
    /// </summary>
    private void ShowOnboardingWizard(OnboardingWizardMode onboardingWizardMode = OnboardingWizardMode.Default)
    {
        this._log.LogDebug(
            nameof(ShowOnboardingWizard) + ": mode={Mode}, selectedItem={SelectedItemType}",
            onboardingWizardMode,
            this.MainNavigationView.SelectedItem?.GetType().Name ?? "null");

        var obvotoDeviceViewModel = this.GetSelectedObvotoDeviceViewModel();
        if (obvotoDeviceViewModel is null)
        {
            this._log.LogWarning($"{nameof(ShowOnboardingWizard)}: no Obvoto device selected — wizard NOT shown");
            return;
        }

        this._log.LogDebug(
            nameof(ShowOnboardingWizard) + ": opening wizard for device '{Name}' (IsOnboarded={IsOnboarded})",
            obvotoDeviceViewModel.Name,
            obvotoDeviceViewModel.IsOnboarded);

        // Whatever the two callback arguments are, a finished wizard returns to the device page.
        var wizardViewModel = this._wizardLauncher.CreateForDevice(
            obvotoDeviceViewModel,
            onboardingWizardMode,
            (_, _) => this.ShowObvotoDevicePage());

        // The wizard is shown as a page in the content frame, replacing the current page.
        this._navigateToPageSafeHelper.NavigateToPageSafe(
            typeof(WizardHostPage),
            wizardViewModel);
    }

    private void ShowXLRProOnboardingWizard(OnboardingWizardMode onboardingWizardMode = OnboardingWizardMode.Default)
    {
        var obvotoDeviceXLRProViewModel = this.GetSelectedObvotoDeviceXLRProViewModel();
        if (obvotoDeviceXLRProViewModel is null)
        {
            return;
        }

        var wizardViewModel = this._wizardLauncher.CreateForXLRPro(
            obvotoDeviceXLRProViewModel,
            onboardingWizardMode,
            (_, _) => this.ShowObvotoDeviceXLRProPage());

        this._navigateToPageSafeHelper.NavigateToPageSafe(
            typeof(WizardHostPage),
            wizardViewModel);
    }

    /// <summary>
    /// Shows the onboarding wizard for a specific XLR Pro sub-device, used by auto-gain
    /// entry points (device action button) that should open the wizard directly on the
    /// auto-gain page.
    /// </summary>
    private void ShowXLRProOnboardingWizardForSubDevice(OnboardingWizardMode onboardingWizardMode = OnboardingWizardMode.Default)
    {
        if (this.MainNavigationView.SelectedItem is not NavigationItemXLRProSubDeviceViewModel subDeviceItem)
        {
            return;
        }

        var parentXLRPro = subDeviceItem.ParentXLRProViewModel;
        // Only in auto-gain mode is the sub-device's own device passed, so the wizard can open on
        // its auto-gain page; otherwise null is passed.
        var deviceToSelectAutoGain = onboardingWizardMode == OnboardingWizardMode.ShowAutoGainWizardOnly
            ? subDeviceItem.SubDeviceViewModel.ObvotoDeviceViewModel
            : null;

        var wizardViewModel = this._wizardLauncher.CreateForXLRProSubDevice(
            parentXLRPro,
            deviceToSelectAutoGain,
            onboardingWizardMode,
            (_, _) => this.ShowXLRProSubDevicePage());

        this._navigateToPageSafeHelper.NavigateToPageSafe(
            typeof(WizardHostPage),
            wizardViewModel);
    }

    private void ShowAutoGainWizard()
    {
        this.ShowOnboardingWizard(OnboardingWizardMode.ShowAutoGainWizardOnly);
    }

    private void ShowXLRProAutoGainWizard()
    {
        // Returns when the current selection is not an XLR Pro sub-device item.
        if (this.MainNavigationView.SelectedItem is not NavigationItemXLRProSubDeviceViewModel)
        {
            return;
        }

        this.ShowXLRProOnboardingWizardForSubDevice(OnboardingWizardMode.ShowAutoGainWizardOnly);
    }

    /// <summary>
    /// These three helpers each return the view model behind the current selection, or null when a
    /// different item type is selected.
    /// </summary>
    private ObvotoDeviceViewModel? GetSelectedObvotoDeviceViewModel()
    {
        return this.MainNavigationView.SelectedItem is not NavigationItemObvotoDeviceViewModel obvotoDeviceItem
            ? null
            : obvotoDeviceItem.ObvotoDevice;
    }

    private ObvotoDeviceXLRProViewModel? GetSelectedObvotoDeviceXLRProViewModel()
    {
        return this.MainNavigationView.SelectedItem is not NavigationItemObvotoDeviceXLRProViewModel xlrProItem
            ? null
            : xlrProItem.ObvotoDeviceXLRPro;
    }

    private ObvotoDeviceXLRProSubDeviceViewModel? GetSelectedXLRProSubDeviceViewModel()
    {
        return this.MainNavigationView.SelectedItem is not NavigationItemXLRProSubDeviceViewModel subDeviceItem
            ? null
            : subDeviceItem.SubDeviceViewModel;
    }

    private void UpdateDeviceActionSubscriptions(NavigationItemClickableViewModel target)
    {
        // Compared by reference, so only the same item instance skips re-subscribing.
        if (ReferenceEquals(target, this._deviceActionSubscriptionTarget))
        {
            return;
        }

        // Detaching the previous target first keeps handlers attached to at most one target.
        this.UnsubscribeFromDeviceActionTarget();

        // Device items handle onboarding and auto-gain requests, XLR Pro items handle only
        // onboarding, and sub-devices handle only auto-gain, routed to the XLR Pro auto-gain path.
        // Other item types get no handlers.
        switch (target)
        {
            case NavigationItemObvotoDeviceViewModel obvotoDeviceItem:
                obvotoDeviceItem.ObvotoDevice.RequestedStartOnboardingWizard += this.OnDeviceRequestedStartOnboardingWizard;
                obvotoDeviceItem.ObvotoDevice.RequestedStartAutoGainWizard += this.OnDeviceRequestedStartAutoGainWizard;
                break;
            case NavigationItemObvotoDeviceXLRProViewModel xlrProItem:
                xlrProItem.ObvotoDeviceXLRPro.RequestedStartOnboardingWizard += this.OnDeviceXLRProRequestedStartOnboardingWizard;
                break;
            case NavigationItemXLRProSubDeviceViewModel subDeviceItem:
                subDeviceItem.SubDeviceViewModel.ObvotoDeviceViewModel.RequestedStartAutoGainWizard += this.OnDeviceXLRProRequestedStartAutoGainWizard;
                break;
        }

        // Stored even when no case matched, so calling again with the same non-device item returns
        // early.
        this._deviceActionSubscriptionTarget = target;
    }

    private void UnsubscribeFromDeviceActionTarget()
    {
        switch (this._deviceActionSubscriptionTarget)
        {
            case NavigationItemObvotoDeviceViewModel obvotoDeviceItem:
                obvotoDeviceItem.ObvotoDevice.RequestedStartOnboardingWizard -= this.OnDeviceRequestedStartOnboardingWizard;
                obvotoDeviceItem.ObvotoDevice.RequestedStartAutoGainWizard -= this.OnDeviceRequestedStartAutoGainWizard;
                break;
            case NavigationItemObvotoDeviceXLRProViewModel xlrProItem:
                xlrProItem.ObvotoDeviceXLRPro.RequestedStartOnboardingWizard -= this.OnDeviceXLRProRequestedStartOnboardingWizard;
                break;
            case NavigationItemXLRProSubDeviceViewModel subDeviceItem:
                subDeviceItem.SubDeviceViewModel.ObvotoDeviceViewModel.RequestedStartAutoGainWizard -= this.OnDeviceXLRProRequestedStartAutoGainWizard;
                break;
        }

        this._deviceActionSubscriptionTarget = null;
    }

    private void UnsubscribeFromViewModelEvents()
    {
        if (!this._isSubscribedToViewModelEvents)
        {
            return;
        }

        // Device handlers are removed together with the view model handlers.
        this.UnsubscribeFromDeviceActionTarget();

        // When MainViewModel is already null its handlers cannot be removed here, but the flag is
        // still reset.
        if (this.MainViewModel is not null)
        {
            this.MainViewModel.NavigationViewModel.PropertyChanged -= this.OnNavigationViewModelPropertyChanged;
            this.MainViewModel.NavigationViewModel.NavigationTargetCommitted -= this.OnNavigationTargetCommitted;
        }

        this._isSubscribedToViewModelEvents = false;
    }

    private void SubscribeToViewModelEvents()
    {
        if (this._isSubscribedToViewModelEvents || this.MainViewModel is null)
        {
            return;
        }

        this._isSubscribedToViewModelEvents = true;

        // If nothing is committed yet, no case matches and no device handlers are attached.
        this.UpdateDeviceActionSubscriptions(this.MainViewModel.NavigationViewModel.CommittedNavigationTarget);

        this.MainViewModel.NavigationViewModel.PropertyChanged += this.OnNavigationViewModelPropertyChanged;
        this.MainViewModel.NavigationViewModel.NavigationTargetCommitted += this.OnNavigationTargetCommitted;

        // Assigned on every subscribe and again whenever NavigationItems is replaced.
        this.MainNavigationView.MenuItemsSource = this.MainViewModel.NavigationViewModel.NavigationItems;

        // Consume an already-committed destination directly instead of going through
        // RequestUserSelection.
        var committedTarget = this.MainViewModel.NavigationViewModel.CommittedNavigationTarget;
        // A target committed while this view was not subscribed raised no event here, so it is
        // handled now unless it differs in nothing from the target last navigated for, as when the
        // page is only reloaded.
        if (committedTarget is not null && committedTarget != this._lastNavigatedTarget)
        {
            this._log.LogDebug(
                nameof(SubscribeToViewModelEvents) + ": target already committed before subscribe — navigating for '{Type}'",
                committedTarget.GetType().Name);
            this.NavigateForSelectedItem(committedTarget);
        }
    }

    private void OnNavigationViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (this.MainViewModel is null)
        {
            return;
        }

        // Only a replaced NavigationItems collection matters here; other property changes are
        // ignored.
        if (e.PropertyName == nameof(NavigationViewModel.NavigationItems))
        {
            this.MainNavigationView.MenuItemsSource = this.MainViewModel.NavigationViewModel.NavigationItems;
        }
    }

    private void OnNavigationTargetCommitted(object? sender, EventArgs e)
    {
        // The event carries no data, so the committed target is read from the view model.
        var committedTarget = this.MainViewModel?.NavigationViewModel.CommittedNavigationTarget;
        if (committedTarget is not null)
        {
            this._log.LogDebug(
                nameof(OnNavigationTargetCommitted) + ": navigating for committed target '{Type}'",
                committedTarget.GetType().Name);
            this.NavigateForSelectedItem(committedTarget);
        }
    }

    private void OnDeviceRequestedStartOnboardingWizard(object? sender, EventArgs e)
    {
        this.ShowOnboardingWizard();
    }

    private void OnDeviceRequestedStartAutoGainWizard(object? sender, EventArgs e)
    {
        this.ShowAutoGainWizard();
    }

    private void OnDeviceXLRProRequestedStartOnboardingWizard(object? sender, EventArgs e)
    {
        this.ShowXLRProOnboardingWizard();
    }

    private void OnDeviceXLRProRequestedStartAutoGainWizard(object? sender, EventArgs e)
    {
        this.ShowXLRProAutoGainWizard();
    }

    /// <summary>
    /// With a null viewParameter the dialog opens without the extra tabs added below and without a
    /// preselected tab.
    /// </summary>
    private async Task OpenSettingsAsync(string? viewParameter)
    {
        var mainWindow = ApplicationBase.Current.MainWindow;
        if (mainWindow is null)
        {
            return;
        }

        // Check if CTRL and SHIFT keys are pressed
        bool isCtrlPressed = InputKeyboardSource.GetKeyStateForCurrentThread(VirtualKey.Control).HasFlag(CoreVirtualKeyStates.Down);
        bool isShiftPressed = InputKeyboardSource.GetKeyStateForCurrentThread(VirtualKey.Shift).HasFlag(CoreVirtualKeyStates.Down);

        // The lambda configures the settings view before it is shown.
        await this._dialogService.ShowDialogAsync<SettingsView>(mainWindow, settingsView =>
        {
            // Applies whether or not a tab key was given.
            settingsView.HideKeepAppMinimizedSetting();

            if (viewParameter is not null)
            {
                // Get the glyph font style - reused for all categories
                var glyphFontStyle = (Style)App.Current.Resources["ObvotoFontIconM"];

                // The first argument is the tab key that viewParameter selects, e.g. "ObsStudio"
                // from the StaticPages.ObsSettings message.
                settingsView.AddSettingsTab("AudioDevices", LocalizedString.Get("Settings_AudioDevicesCategory"), typeof(AudioDevicesSettingsView), "\uEFB4", glyphFontStyle);
                settingsView.AddSettingsTab("AudioEffects", LocalizedString.Get("Settings_AudioEffectsCategory"), typeof(AudioEffectsSettingsView), "\uEFAC", glyphFontStyle);

                var audioMixer = App.Current.Services.GetRequiredService<IAudioMixer>();
                // The ducking tab is added only when the mixer supports ducking.
                if (audioMixer.IsDuckingSupported)
                {
                    settingsView.AddSettingsTab("Ducking", LocalizedString.Get("Settings_DuckingCategory"), typeof(DuckingSettingsView), "\uF098", glyphFontStyle);
                }

                settingsView.AddSettingsTab("ObsStudio", "OBS Studio", typeof(ObsSettingsView), "\uEDAC", glyphFontStyle);
                settingsView.AddSettingsTab("BackupRestore", LocalizedString.Get("Settings_BackupRestore_TabTitle"), typeof(BackupRestoreSettingsView), "\uF041", glyphFontStyle);

                if (isCtrlPressed && isShiftPressed)
                {
                    settingsView.IncludeAlphaSettings();

                    settingsView.AddSettingsTab("PresentationMode", "Presentation mode", typeof(PresentationModeSettingsView), "\uF073", glyphFontStyle);
                }

                // GetService rather than GetRequiredService: with no registered engine, or without
                // a license, no WaveCast tab is added.
                var waveCastEngine = App.Current.Services.GetService<IWaveCastEngine>();
                if (waveCastEngine is not null && waveCastEngine.GetLicenseState().IsLicensed())
                {
                    settingsView.AddSettingsTab("WaveCast", LocalizedString.Get("Settings_WaveCastCategory"), typeof(WaveCastSettingsView), "\uEE03", glyphFontStyle);
                }

                // Set after all tabs are added, so the key can name any tab added above.
                settingsView.SelectedView = viewParameter;
            }
        }, DialogBehaviors.None);
    }

    #endregion

    #region EventHandlers

    /// <summary>
    /// Opens a teaching tip on the clicked button listing the entries of the current notification's
    /// teaching-tip arguments.
    /// </summary>
    private void ActionButton_Click(object sender, RoutedEventArgs e)
    {
        if (sender is not Button button)
        {
            return;
        }

        var notificationContext = this.MainViewModel?.NotificationCenterViewModel.CurrentNotification;
        if (notificationContext?.Context.TeachingTipArgs is null)
        {
            return;
        }

        // String entries are treated as file paths and shown by file name only, e.g.
        // "plugins/reverb.dll" becomes "reverb.dll"; other values pass through unchanged.
        object? ConvertToFilename(object? val) => val switch
        {
            string text => new System.IO.FileInfo(text).Name,
            _ => val
        };

        // Shows at most the first 10 entries.
        this.PluginScanContent.ItemsSource = notificationContext.Context.TeachingTipArgs
            .Take(10)
            .Select(ConvertToFilename);

        // The subtitle shows only when entries were left out: 12 entries show 10 plus the
        // subtitle, exactly 10 show no subtitle.
        this.PluginScanContentSubTitle.Visibility = notificationContext.Context.TeachingTipArgs.Length > 10
            ? Visibility.Visible
            : Visibility.Collapsed;

        // The title's resource key is built from the notification's name.
        this.PluginScanTip.Title = LocalizedString.Get($"Notification_{notificationContext.Name}_TeachingTip_Title");
        this.PluginScanTip.Target = button;
        this.PluginScanTip.IsOpen = true;
    }
    #endregion

    #region TopBar
    /// <inheritdoc />
    public void Receive(ITutorial message)
    {
        // A PartialTutorial is replaced by its parent tutorial, whose PageIndex is set to the
        // partial's StartIndex; any other ITutorial leaves tutorial null and is passed on as it
        // is.
        var tutorial = message as Tutorial;
        if (tutorial is null && message is PartialTutorial partialTutorial)
        {
            tutorial = partialTutorial.ParentTutorial;
            tutorial.PageIndex = partialTutorial.StartIndex;
        }

        // The onboarding page is not a navigation item, so the selection is released before
        // showing it.
        this.MainViewModel?.NavigationViewModel.ReleaseSelectionForOffNavigationPage();

        this._navigateToPageSafeHelper.NavigateToPageSafe(typeof(OnboardingPage), tutorial);
    }

    /// <inheritdoc />
    public void Receive(EventMessage<StaticPages> message)
    {
        if (this.MainViewModel is null)
        {
            return;
        }

        var navigationVm = this.MainViewModel.NavigationViewModel;
        // Values not listed are ignored; the settings task is discarded, so this handler does not
        // wait for the dialog.
        switch (message.Data)
        {
            case StaticPages.MixingTable:
                navigationVm.SelectMixingTableItem();
                break;
            case StaticPages.Marketplace:
                navigationVm.SelectMarketplaceItem();
                break;
            case StaticPages.ObsSettings:
                _ = this.OpenSettingsAsync("ObsStudio");
                break;
        }
    }
    #endregion

    private void OnNavigationViewTogglePaneButtonClick(object sender, RoutedEventArgs e)
    {
        // Toggling goes through the pane model with the same callback used by the width-based
        // layout.
        this.MainViewModel?.NavigationViewModel.Pane.Toggle(this.ApplyInlinePane);
    }

    /// <summary>
    /// Gives the localized close text while the pane is open and the open text while it is closed.
    /// </summary>
    private string GetTogglePaneButtonText(bool isPaneOpen)
    {
        return isPaneOpen
            ? LocalizedString.Get("NavigationBar_PaneToggleCloseButton")
            : LocalizedString.Get("NavigationBar_PaneToggleOpenButton");
    }
}
