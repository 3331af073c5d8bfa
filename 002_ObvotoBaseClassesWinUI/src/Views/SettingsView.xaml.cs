using Obvoto.BaseClasses.Core.Update;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Obvoto.BaseClasses.WinUI.Update;
using Obvoto.BaseClasses.WinUI.ViewModels;
using Obvoto.Icons;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.BaseClasses.WinUI.Views;

/// <summary>
/// The settings dialog: the general settings (theme, language, start with Windows, updates) and help, and the tabs
/// the application adds with <see cref="AddSettingsTab"/>. Each tab is a page shown in the dialog's frame, with
/// <see cref="ViewModel"/> as its navigation parameter.
/// </summary>
public sealed partial class SettingsView : ContentDialogEx
{
    private const string GeneralViewName = "General";

    private readonly Dictionary<string, Type> _tabPages = new() { ["Help"] = typeof(HelpSettingsView) };
    private string? _selectedView;

    public SettingsView(SettingsViewModel viewModel, GeneralSettingsViewModel generalSettingsViewModel, UpdateViewModel updateViewModel)
    {
        ViewModel = viewModel;
        GeneralSettingsViewModel = generalSettingsViewModel;
        UpdateViewModel = updateViewModel;
        InitializeComponent();
        // Tabs added before the dialog opens exist by now, so the tab named before that can be selected.
        Loaded += (_, _) => Select(SelectedView ?? GeneralViewName);
    }

    public SettingsViewModel ViewModel { get; }

    public GeneralSettingsViewModel GeneralSettingsViewModel { get; }

    public UpdateViewModel UpdateViewModel { get; }

    /// <summary>The name of the tab shown. Setting it selects that tab; a name that no tab has selects none.</summary>
    public string? SelectedView
    {
        get => _selectedView;
        set
        {
            _selectedView = value;
            if (IsLoaded)
            {
                Select(value);
            }
        }
    }

    /// <summary>Adds a tab under the general settings that shows a page of <paramref name="pageType"/>.</summary>
    public void AddSettingsTab(string name, string title, Type pageType, string glyph, Style? glyphFontStyle)
    {
        _tabPages[name] = pageType;
        SettingsNavigationView.MenuItems.Add(new NavigationViewItem
        {
            Content = title,
            Tag = name,
            Icon = new FontIcon { Glyph = glyph, Style = glyphFontStyle },
        });
    }

    /// <summary>Leaves out the setting that keeps the application in the tray when its window closes.</summary>
    public void HideKeepAppMinimizedSetting() => GeneralSettingsViewModel.KeepAppMinimizedEnabled = false;

    /// <summary>Adds the settings meant for testers: the promotional content override.</summary>
    public void IncludeAlphaSettings() =>
        AddSettingsTab("PromoContent", LocalizedString.Get("Settings_PromoContentCategory"), typeof(PromoContentSettingsView), ObvotoIcons.Image_Outlined_M, null);

    private static string GetVersionText(Version version) => LocalizedString.GetFormatted("Settings_General_Version", version.ToString());

    private void Select(string? name) =>
        SettingsNavigationView.SelectedItem = SettingsNavigationView.MenuItems.Concat(SettingsNavigationView.FooterMenuItems)
            .OfType<NavigationViewItem>()
            .FirstOrDefault(item => item.Tag as string == name);

    private void OnSelectionChanged(NavigationView sender, NavigationViewSelectionChangedEventArgs args)
    {
        var name = (args.SelectedItem as NavigationViewItem)?.Tag as string;
        _selectedView = name;
        GeneralSettingsPanel.Visibility = name == GeneralViewName ? Visibility.Visible : Visibility.Collapsed;
        if (name is not null && _tabPages.TryGetValue(name, out var pageType))
        {
            SettingsFrame.Visibility = Visibility.Visible;
            SettingsFrame.Navigate(pageType, ViewModel);
        }
        else
        {
            SettingsFrame.Visibility = Visibility.Collapsed;
        }
    }

    private async void OnCheckForUpdatesClicked(object sender, RoutedEventArgs e)
    {
        // The check shows its outcome in a dialog of its own, and a window shows one dialog at a time.
        var closed = new TaskCompletionSource();
        Closed += (_, _) => closed.TrySetResult();
        Hide();
        await closed.Task;
        await UpdateViewModel.CheckForUpdateAsync(UpdateCheckType.ManualCheck);
    }
}
