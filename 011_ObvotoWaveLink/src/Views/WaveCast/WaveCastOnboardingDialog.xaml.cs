using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Views.WaveCast;

/// <summary>
/// Introduces Wave Cast the first time it is used; the location access prompt follows only when
/// the user closed it.
/// </summary>
public sealed partial class WaveCastOnboardingDialog : ContentDialogEx
{
    public WaveCastOnboardingDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// True once the user dismissed the dialog with its button, false when it was hidden by code.
    /// </summary>
    public bool WasClosedByUser { get; private set; }

    private void OnCloseButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        WasClosedByUser = true;
    }
}
