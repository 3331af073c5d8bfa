/*
 * Lets the user choose one promotional content file and passes its path to a view model. Each
 * navigation to the page builds a fresh PromoContentSettingsViewModel over the settings service
 * and binds it as DataContext, and leaving the page clears both. The browse handler opens a picker
 * tied to the main window, filtered to the supported extensions, and hands any non-blank chosen
 * path to SetOverridePath.
 */
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using CommunityToolkit.WinUI.Extensions;
using Microsoft.Windows.Storage.Pickers;

namespace Obvoto.BaseClasses.WinUI.Views;

/// <summary>
///     View for configuring promotional content sources via file browser.
///     Single-file only. TextBox is auto-populated by the picker but user can also edit it.
/// </summary>
public sealed partial class PromoContentSettingsView : Page
{
    /// <summary>
    /// Resolved once when the page is constructed, so every view model built in OnNavigatedTo
    /// shares this instance.
    /// </summary>
    private readonly ISettingsService _settings = ApplicationBase.Current.Services.GetRequiredService<ISettingsService>();
    private PromoContentSettingsViewModel _viewModel;

    /// <summary>
    ///     Supported file extensions for promotional content.
    /// </summary>
    private static readonly string[] _supportedExtensions = [".json", ".lottie", ".png", ".gif", ".jpg", ".jpeg", ".webp", ".bmp"];

    public PromoContentSettingsView()
    {
        InitializeComponent();
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        _viewModel = new PromoContentSettingsViewModel(_settings);
        DataContext = _viewModel;
        base.OnNavigatedTo(e);
    }

    protected override void OnNavigatedFrom(NavigationEventArgs e)
    {
        // Clearing the view model makes OnBrowseClicked return early if a click arrives after the
        // page is left.
        _viewModel = null!;
        DataContext = null;
        base.OnNavigatedFrom(e);
    }

    private async void OnBrowseClicked(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (_viewModel is null) return;

        if (ApplicationBase.Current.MainWindow is not { } window) return;

        // The picker takes the window's AppWindow id, which is why the handler returns when there
        // is no main window.
        FileOpenPicker picker = new(window.AppWindow.Id)
        {
            SuggestedStartLocation = PickerLocationId.DocumentsLibrary,
            CommitButtonText = LocalizedString.Get("Settings_PromoOverride_Browse"),
            ViewMode = PickerViewMode.List
        };

        foreach (string ext in _supportedExtensions)
        {
            picker.FileTypeFilter.Add(ext);
        }

        PickFileResult result = await picker.PickSingleFileAsync();

        // A cancelled pick gives null, which leaves the current override path unchanged.
        if (result is not null && !string.IsNullOrWhiteSpace(result.Path))
        {
            _viewModel.SetOverridePath(result.Path);
        }
    }
}
