using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Input;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Notifications;
using Obvoto.BaseClasses.WinUI.Ui;
using Obvoto.BaseClasses.WinUI.Ui.Navigation;
using Obvoto.BaseClasses.WinUI.Ui.Navigation.Sidebar;
using Obvoto.BaseClasses.WinUI.Ui.TitleBar;
using Obvoto.Studio.Ui.Navigation;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.ViewModels.Navigation;
using Obvoto.Studio.ViewModels.Navigation.Contexts;
using Obvoto.Studio.ViewModels.Marketplace;
using Obvoto.BaseClasses.WinUI.Views;
using Obvoto.Prompter.Views.Settings;
using Obvoto.Studio.Views.TopBar;
using Windows.System;
using Windows.UI.Core;

namespace Obvoto.Studio.Views;

/// <summary>
/// The main view's shell: the title bar above the sidebar, the frame that shows the page of the
/// committed sidebar target (the sidebar's selection is only a request; the navigation view model
/// commits it), and the settings command the device pages open their settings with.
/// </summary>
public sealed partial class MainView
{
    private readonly ILogger<MainView> _log = App.Current.Services.GetRequiredService<ILogger<MainView>>();
    private readonly IStudioNavigationLoadCoordinator _navigationLoadCoordinator =
        App.Current.Services.GetRequiredService<IStudioNavigationLoadCoordinator>();
    private readonly MainWindowTopBar _topBar = new();
    private MainViewFullscreenCoordinator? _fullscreen;
    private NavigateToPageSafeHelper? _navigateToPageSafeHelper;
    private IAsyncRelayCommand<string>? _openSettingsCommand;
    private IAsyncRelayCommand? _openSidebarSettingsCommand;
    private object? _lastNavigatedTarget;
    private StudioNavigationRequest? _shownRequest;

    internal MainViewModel ViewModel { get; } = App.Current.Services.GetRequiredService<MainViewModel>();

    internal IDeviceSessionRegistry DeviceSessionRegistry { get; } = App.Current.Services.GetRequiredService<IDeviceSessionRegistry>();

    /// <summary>Opens the settings dialog; the parameter names the tab to show.</summary>
    public IAsyncRelayCommand<string> OpenSettingsCommand => _openSettingsCommand ??= new AsyncRelayCommand<string>(OpenSettingsAsync);

    /// <summary>The sidebar's item actions (move, hide) for its context menu.</summary>
    internal SidebarItemActions SidebarActions { get; } = App.Current.Services.GetRequiredService<SidebarItemActions>();

    /// <summary>Opens the settings dialog at the sidebar tab (the sidebar's "Customize" menu item).</summary>
    public IAsyncRelayCommand OpenSidebarSettingsCommand => _openSidebarSettingsCommand ??= new AsyncRelayCommand(() => OpenSettingsAsync("Sidebar"));

    /// <summary>The notification center's feed, shown by the bell in the pane footer.</summary>
    internal NotificationFeedViewModel NotificationFeedViewModel { get; } = App.Current.Services.GetRequiredService<NotificationFeedViewModel>();

    public FrameworkElement CustomTitleBar => _topBar;

    /// <summary>Only content that is set, right first.</summary>
    public IReadOnlyList<FrameworkElement> InteractiveTitleBarElements =>
        new[] { _topBar.RightContent, _topBar.LeftContent }.OfType<FrameworkElement>().ToArray();

    public ColumnDefinition LeftTitleBarPaddingElement => _topBar.LeftPaddingColumn;

    public ColumnDefinition RightTitleBarPaddingElement => _topBar.RightPaddingColumn;

    public TitleBarHeightOption PreferredTitleBarHeightOption => TitleBarHeightOption.Standard;

    public void OnWindowActivated(WindowActivationState state) =>
        _topBar.GoToWindowActivatedState(state != WindowActivationState.Deactivated);

    private void InitializeTitleBar()
    {
        // The title bar takes the top row of the page's grid, the sidebar and its pages the rest;
        // in full screen the content frame moves out of the sidebar into that second row.
        var root = (Grid)Content;
        root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        root.RowDefinitions.Add(new RowDefinition());
        Grid.SetRow(NavigationView, 1);
        root.Children.Insert(0, _topBar);

        _fullscreen = new MainViewFullscreenCoordinator(this, root, NavigationView, new Frame(), DeviceSessionRegistry, NavigationView.UpdateLayout);
        _navigateToPageSafeHelper = new NavigateToPageSafeHelper(_fullscreen.ContentFrame);

        NavigationView.MenuItemTemplateSelector = CreateSidebarTemplateSelector();
        NavigationView.SelectionChanged += OnNavigationViewSelectionChanged;
        NavigationView.ItemInvoked += OnNavigationViewItemInvoked;
        ViewModel.NavigationViewModel.NavigationTargetCommitted += OnNavigationTargetCommitted;
        // A target committed before the view was loaded is shown once the view is there.
        Loaded += (_, _) =>
        {
            if (App.Current.MainWindow is { } mainWindow)
            {
                mainWindow.PresenterKindChanged += (_, presenterKind) => _fullscreen.ApplyPresenterKind(presenterKind);
            }

            LoadCommittedTarget();
        };
    }

    /// <summary>
    /// The sidebar's templates, chosen by each entry's navigation context: the capture device entry
    /// and the marketplace entries have their own, other entries, headers and separators the plain ones.
    /// </summary>
    private StudioNavigationTemplateSelector CreateSidebarTemplateSelector() => new()
    {
        ItemTemplate = (DataTemplate)Resources["SidebarEntryTemplate"],
        HeaderTemplate = (DataTemplate)Resources["SidebarHeaderTemplate"],
        SeparatorTemplate = (DataTemplate)Resources["SidebarSeparatorTemplate"],
        CaptureDeviceItemTemplate = (DataTemplate)Resources["CaptureDeviceMenuItem"],
        MarketplaceLaunchItemTemplate = CreateMarketplaceEntryTemplate(),
        MarketplaceLoginItemTemplate = CreateMarketplaceLoginEntryTemplate(),
    };

    /// <summary>
    /// The selection is reported to the navigation view model, which decides whether it becomes
    /// the committed target; the view navigates only for committed targets.
    /// </summary>
    private void OnNavigationViewSelectionChanged(NavigationView sender, NavigationViewSelectionChangedEventArgs args)
    {
        if (args.SelectedItem is SidebarSelectableItem selectedItem)
        {
            ViewModel.NavigationViewModel.RequestUserSelection(selectedItem);
        }
    }

    /// <summary>
    /// The sidebar's items that open no page: the settings item opens the settings dialog, as in
    /// Wave Link; the marketplace entry opens the marketplace website; the account entry signs in
    /// while signed out and otherwise shows its account menu.
    /// </summary>
    private async void OnNavigationViewItemInvoked(NavigationView sender, NavigationViewItemInvokedEventArgs args)
    {
        if (args.IsSettingsInvoked)
        {
            await OpenSettingsCommand.ExecuteAsync(null);
        }
        else if (args.InvokedItemContainer?.DataContext is MarketplaceLoginNavigationEntry accountEntry)
        {
            if (accountEntry.MarketplaceViewModel.IsLoggedIn)
            {
                args.InvokedItemContainer.ContextFlyout?.ShowAt(args.InvokedItemContainer);
            }
            else
            {
                await accountEntry.SignInCommand.ExecuteAsync(null);
            }
        }
        else if (args.InvokedItemContainer?.DataContext is SidebarNavigationEntry { Context: MarketplaceLaunchNavigationContext })
        {
            await App.Current.Services.GetRequiredService<MarketplaceViewModel>().LaunchMarketplaceAsync();
        }
    }

    private void OnNavigationTargetCommitted(object? sender, EventArgs e) => LoadCommittedTarget();

    private void LoadCommittedTarget()
    {
        if (_navigateToPageSafeHelper is null)
        {
            return;
        }

        StudioNavigationLoadPlan plan = _navigationLoadCoordinator.CreateLoadPlan(
            ViewModel.NavigationViewModel, _lastNavigatedTarget!, request => request == _shownRequest, OpenSettingsCommand);
        if (plan.Target is null)
        {
            return;
        }

        _lastNavigatedTarget = plan.Target;
        if (plan.NavigationResolution.RedirectEntry is { } redirectEntry)
        {
            _log.LogDebug("Navigation target redirected to {Entry}", redirectEntry.Title);
            ViewModel.NavigationViewModel.RequestUserSelection(redirectEntry);
        }
        else if (plan.NavigationResolution.Request is { } request)
        {
            _shownRequest = request;
            _navigateToPageSafeHelper.NavigateToPageSafe(request.PageType, request.Parameter);
        }
    }

    /// <summary>
    /// Opens the settings dialog with Studio's tabs beside the frame's general ones, at the tab
    /// named by <paramref name="viewParameter"/> when given. As in Wave Link, holding Ctrl and
    /// Shift adds the alpha settings and the prompter's developer tabs.
    /// </summary>
    private async Task OpenSettingsAsync(string? viewParameter)
    {
        if (App.Current.MainWindow is not { } mainWindow)
        {
            return;
        }

        bool isCtrlPressed = InputKeyboardSource.GetKeyStateForCurrentThread(VirtualKey.Control).HasFlag(CoreVirtualKeyStates.Down);
        bool isShiftPressed = InputKeyboardSource.GetKeyStateForCurrentThread(VirtualKey.Shift).HasFlag(CoreVirtualKeyStates.Down);

        await App.Current.Services.GetRequiredService<IDialogService>().ShowDialogAsync<SettingsView>(mainWindow, settingsView =>
        {
            settingsView.AddSettingsTab("Recording", LocalizedString.Get("Settings_RecordingCategory"), typeof(RecordingSettingsView), "\uE7C8", null);
            settingsView.AddSettingsTab("DevicePreferences", LocalizedString.Get("Settings_DevicePreferencesCategory"), typeof(DevicePreferencesView), "\uE772", null);
            settingsView.AddSettingsTab("VoiceSyncStorage", LocalizedString.Get("Settings_VoiceSyncStorageCategory"), typeof(VoiceSyncStorageSettingsView), "\uEDA2", null);
            settingsView.AddSettingsTab("Sidebar", LocalizedString.Get("Settings_SidebarCategory"), typeof(SidebarSettingsView), "\uEEF1", null);

            if (isCtrlPressed && isShiftPressed)
            {
                settingsView.IncludeAlphaSettings();
                settingsView.AddSettingsTab("VoiceSyncTuning", "Voice sync tuning", typeof(VoiceSyncTuningSettingsView), "\uE9E9", null);
                settingsView.AddSettingsTab("ChatDemo", "Chat demo", typeof(ChatDemoSettingsView), "\uE8BD", null);
            }

            // The selection is set after all tabs are added, so the named tab exists.
            if (viewParameter is not null)
            {
                settingsView.SelectedView = viewParameter;
            }
        });
    }
}
