/*
 * Hosts the compact mixes page in a small window that cannot be maximized, sized between 340x300
 * and 600x2000. The constructor navigates the frame to that page and records in settings that the
 * compact view is open. It then applies the navigation service's current desired state and
 * re-applies it on every DesiredStateChanged event. In this window, states only toggle the loading
 * overlay. OnDestroying reverses the setup: it clears the open flag, detaches both event handlers
 * and disposes the title bar handler.
 */
namespace Obvoto.WaveLink;

using System;
using global::Windows.Graphics;
using Configuration;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.BaseClasses.WinUI.Ui.TitleBar;
using Microsoft.Extensions.DependencyInjection;
using Services;

[WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.Markup.IComponentConnector")]
public partial class CompactMixesWindow : WindowBase
{
    protected override string PlacementPersistenceKey { get; } = "CompactMixesWindow";
    /// <summary>
    /// 340x360 lies within the MinSize and MaxSize bounds set in the constructor.
    /// </summary>
    protected override SizeInt32? StartupSize { get; } = new(340, 360);

    private readonly CustomTitleBarHandler _customTitleBarHandler;
    private readonly IWindowNavigationService _navigationService;
    private readonly ISettingsService _settingsService;

    public CompactMixesWindow(IAppThemeWatcher appThemeWatcher, IWindowNavigationService navigationService) : base(appThemeWatcher)
    {
        _navigationService = navigationService;
        _settingsService =
            App.Current.Services.GetRequiredService<ISettingsService>();
        // This must run before ContentFrame or LoadingOverlay are used, because the XAML-declared
        // fields are assigned here.
        InitializeComponent();
        ContentFrame.Navigate(typeof(Views.MixingTable.CompactMixesPage));

        AppWindow.Destroying += OnDestroying;

        Title = LocalizedString.Get("MixingTable_Compact_Mixes");
        Icon = "Assets/Icon.ico";

        ((Microsoft.UI.Windowing.OverlappedPresenter)AppWindow.Presenter).IsMaximizable = false;
        // Together with IsMaximizable above, this stops the window from maximizing through either
        // the caption button or a title-bar double-click. The cast above throws if the presenter
        // is not an OverlappedPresenter.
        CanDoubleClickToMaximize = false;

        _customTitleBarHandler = new CustomTitleBarHandler(this);
        // Checked once, right after Navigate. This window adds no Navigated handler, so the title
        // bar is set up only for the page that is present at this point.
        if (ContentFrame.Content is IHasCustomTitleBar customTitleBar)
        {
            _customTitleBarHandler.Setup(customTitleBar);
        }

        MinSize = new SizeInt32(340, 300);
        MaxSize = new SizeInt32(600, 2000);
        // Paired with the reset to false in OnDestroying, so the flag is true from construction
        // until this window is destroyed.
        _settingsService.Set(WaveLinkSettings.CompactViewOpen, true);

        // Apply current navigation state (may be LoadingOverlay if content isn't ready yet)
        ApplyNavigationState(_navigationService.DesiredState);
        _navigationService.DesiredStateChanged += OnNavigationStateChanged;
    }

    private void OnDestroying(Microsoft.UI.Windowing.AppWindow _, object __)
    {
        _settingsService.Set(WaveLinkSettings.CompactViewOpen, false);
        // Unsubscribing stops the navigation service from calling ApplyNavigationState on a window
        // that is being torn down.
        _navigationService.DesiredStateChanged -= OnNavigationStateChanged;
        _customTitleBarHandler.Dispose();
        AppWindow.Destroying -= OnDestroying;
    }

    private void OnNavigationStateChanged(object? sender, EventArgs e)
    {
        ApplyNavigationState(_navigationService.DesiredState);
    }

    /// <summary>
    /// Any state other than LoadingOverlay hides the overlay; navigation states never change the
    /// page in its frame.
    /// </summary>
    private void ApplyNavigationState(AppNavigationState state)
    {
        if (state == AppNavigationState.LoadingOverlay)
            ShowLoadingOverlay();
        else
            HideLoadingOverlay();
    }

    public void ShowLoadingOverlay()
    {
        LoadingOverlay.Visibility = Microsoft.UI.Xaml.Visibility.Visible;
    }

    public void HideLoadingOverlay()
    {
        LoadingOverlay.Visibility = Microsoft.UI.Xaml.Visibility.Collapsed;
    }
}
