/*
 * Presents a notice that the app was updated, driven by an UpdateViewModel and localized strings.
 * The constructor locks the embedded browser to its first navigation and ties its color scheme to
 * the current theme. Closing the dialog disposes that theme link. Without a release-notes link,
 * the dialog uses a smaller minimum height.
 */
using System;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.BaseClasses.WinUI.Extensions;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using CommunityToolkitWinuiLottieC = CommunityToolkit.WinUI.Lottie;


namespace Obvoto.BaseClasses.WinUI.Update;

/// <summary>
/// Shown after the application was updated.
/// </summary>
public sealed partial class UpdateWasInstalledContentDialog : ContentDialogEx
{
    private readonly ILocalizationManager _localization;
    private readonly IDisposable          _preferredColorSchemeSynchronization;

    /// <summary>
    /// Shown after the app was updated to present associated release notes.
    /// </summary>
    public UpdateWasInstalledContentDialog(UpdateViewModel updateViewModel, ILocalizationManager localization)
    {
        InitializeComponent();
        ViewModel     = updateViewModel;
        _localization = localization;
        // Later navigations are refused, so the browser keeps the first page it loads.
        _browser.Restrict(new WebView2RestrictSettings {OnlyAllowFirstNavigation = true});
        // The returned handle keeps the browser's color scheme synced until OnClosed disposes it.
        _preferredColorSchemeSynchronization = _browser.SynchronizeWithActualTheme();
        Closed += OnClosed;
        // If there is no url to just show an info, we'll use a smaller variation of the UI
        if (ViewModel.InstalledVersionReleaseNotesLink == null)
        {
            RequestedMinHeight = ContentDialogExSize.S;
        }
    }

    private void OnClosed(ContentDialog sender, ContentDialogClosedEventArgs args)
    {
        _preferredColorSchemeSynchronization.Dispose();
        // Removing the handler means this cleanup runs once.
        Closed -= OnClosed;
    }

    private UpdateViewModel ViewModel { get; }

    private string GetTitle(string productName)
    {
        return _localization.GetFormatted("Update_WasInstalled_Title", productName);
    }

    private string GetDescription(string productName, Version? newVersion)
    {
        // A null newVersion is passed to ToObvotoString unchanged.
        return _localization.GetFormatted("Update_WasInstalled_Desc", productName, newVersion.ToObvotoString());
    }

    private Visibility GetReleaseNotesVisibility(Uri? releaseNotesUri)
    {
        // A null link collapses the release-notes area.
        return releaseNotesUri != null ? Visibility.Visible : Visibility.Collapsed;
    }
}
