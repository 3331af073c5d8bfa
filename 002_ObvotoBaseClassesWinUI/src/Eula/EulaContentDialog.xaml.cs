/*
 * Shows a license dialog whose rich-text box is filled, once it has loaded, with an RTF file read
 * from the app package at the URI held by the view model. Read or parse failures are logged
 * instead of thrown, so the dialog still opens with an empty text. Title and description come from
 * localized templates formatted with a product name.
 */
using System.Diagnostics.CodeAnalysis;
using Obvoto.BaseClasses.WinUI.Extensions;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Windows.Storage;

namespace Obvoto.BaseClasses.WinUI.Eula;

/// <summary>
/// Shows the EULA
/// </summary>
[SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
[SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Global")]
public sealed partial class EulaContentDialog : ContentDialogEx
{
    private readonly ILocalizationManager _localization;
    private readonly ILogger<EulaContentDialog> _log;

    /// <summary>
    /// Viewmodel used by the dialog
    /// </summary>
    private EulaViewModel ViewModel { get; }

    /// <summary>
    /// Creates a new instance.
    /// </summary>
    /// <param name="viewModel">Viewmodel used by the dialog</param>
    /// <param name="localization">Localization service</param>
    /// <param name="log">Logger</param>
    public EulaContentDialog(EulaViewModel viewModel, ILocalizationManager localization, ILogger<EulaContentDialog> log)
    {
        InitializeComponent();

        ViewModel = viewModel;
        _localization = localization;
        _log = log;

        // Loading waits for the text box's Loaded event, and the handler stays attached, so it
        // runs each time that event fires.
        EulaText.Loaded += OnLoaded;
    }

    /// <summary>
    /// As an async void handler it has no caller to receive exceptions, so everything is caught
    /// here.
    /// </summary>
    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        try
        {
            StorageFile file = await StorageFile.GetFileFromApplicationUriAsync(ViewModel.EulaRtfFileUri);
            using var stream = await file.OpenReadAsync();
            EulaText.TextDocument.LoadFromStream(TextSetOptions.FormatRtf, stream);

            // The font is set after the RTF load; a missing resource key or a failed cast ends in
            // the catch below.
            EulaText.FontFamily = (FontFamily)ApplicationBase.Current.Resources["font-family-sans"];
            EulaText.RefreshThemeResources();
        }
        catch (Exception ex)
        {
            _log.LogError(ex, "Failed to load EULA");
        }
    }

    private string GetTitle(string productName) => 
        _localization.GetFormatted("Eula_Title", productName);
    private string GetDescription(string productName) => 
        _localization.GetFormatted("Eula_Desc", productName);
}
