/*
 * Hosts the horizontal compact mixes page in a window that cannot be maximized, opening at 960x680
 * and sized between 400x300 and 3840x1200. The constructor navigates the frame to that page and
 * marks the horizontal compact view open in settings. It then applies the navigation service's
 * desired state and re-applies it on each DesiredStateChanged event. Only LoadingOverlay shows the
 * overlay; every other state hides it. OnDestroying clears the setting, disposes the title bar
 * handler and detaches its handlers.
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
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml.Navigation;
using Services;

[WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.Markup.IComponentConnector")]
public partial class HorizontalCompactWindow : WindowBase
{
    protected override string PlacementPersistenceKey { get; } = "HorizontalCompactWindow";
    /// <summary>
    /// 960x680 lies within the MinSize and MaxSize bounds set in the constructor.
    /// </summary>
    protected override SizeInt32? StartupSize { get; } = new(960, 680);

    private readonly CustomTitleBarHandler _customTitleBarHandler;
    private readonly IWindowNavigationService _navigationService;
    private readonly ISettingsService _settingsService;

    public HorizontalCompactWindow(IAppThemeWatcher appThemeWatcher, IWindowNavigationService navigationService) : base(appThemeWatcher)
    {
        _navigationService = navigationService;
        _settingsService =
            App.Current.Services.GetRequiredService<ISettingsService>();
        // This must run before ContentFrame or LoadingOverlay are used, because the XAML-declared
        // fields are assigned here.
        InitializeComponent();
        ContentFrame.Navigate(typeof(Views.MixingTable.HorizontalCompactMixesPage));

        AppWindow.Destroying += OnDestroying;

        Title = LocalizedString.Get("MixingTable_Compact_Mixes");
        Icon = "Assets/Icon.ico";

        ((Microsoft.UI.Windowing.OverlappedPresenter)AppWindow.Presenter).IsMaximizable = false;
        // Together with IsMaximizable above, this blocks maximizing by caption button and by
        // title-bar double-click. The cast throws if the presenter is not an OverlappedPresenter.
        CanDoubleClickToMaximize = false;

        _customTitleBarHandler = new CustomTitleBarHandler(this);
        if (ContentFrame.Content is IHasCustomTitleBar customTitleBar)
        {
            _customTitleBarHandler.Setup(customTitleBar);
        }
        else
        {
            // If the page is not yet the frame's content, setup waits for a Navigated event whose
            // content implements IHasCustomTitleBar. The lambda stays attached for the window's
            // lifetime, so any later navigation of ContentFrame to such a page runs Setup again.
            ContentFrame.Navigated += (_, _) =>
            {
                if (ContentFrame.Content is IHasCustomTitleBar ctb)
                    _customTitleBarHandler.Setup(ctb);
            };
        }

        MinSize = new SizeInt32(400, 300);
        MaxSize = new SizeInt32(3840, 1200);

        // Paired with the reset to false in OnDestroying, so the flag is true from construction
        // until this window is destroyed.
        _settingsService.Set(WaveLinkSettings.HorizontalCompactViewOpen, true);

        // Apply current navigation state (may be LoadingOverlay if content isn't ready yet)
        ApplyNavigationState(_navigationService.DesiredState);
        _navigationService.DesiredStateChanged += OnNavigationStateChanged;
    }

    private void OnDestroying(AppWindow _, object __)
    {
        _settingsService.Set(WaveLinkSettings.HorizontalCompactViewOpen, false);
        _customTitleBarHandler.Dispose();
        // Detaching stops state changes from reaching a window that is being torn down.
        _navigationService.DesiredStateChanged -= OnNavigationStateChanged;
        AppWindow.Destroying -= OnDestroying;
    }

    private void OnNavigationStateChanged(object? sender, EventArgs e)
    {
        ApplyNavigationState(_navigationService.DesiredState);
    }

    private void ApplyNavigationState(AppNavigationState state)
    {
        // For example, LoadingOverlay makes the overlay Visible, while Main or any other value
        // collapses it. ContentFrame's page never changes here.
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
