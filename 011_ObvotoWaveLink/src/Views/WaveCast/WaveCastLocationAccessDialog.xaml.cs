/*
 * A dialog whose primary button label is chosen by the caller through SetCanPrompt.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Views.WaveCast;

public sealed partial class WaveCastLocationAccessDialog : ContentDialogEx
{
    public WaveCastLocationAccessDialog()
    {
        InitializeComponent();
    }
    
    /// <summary>
    /// True selects the localized allow-access label and false the open-settings label; it
    /// overwrites any existing primary button text.
    /// </summary>
    public void SetCanPrompt(bool canPrompt)
    {
        PrimaryButtonText = LocalizedString.Get(canPrompt ? "DriverAndPermissions_MicAccess_ButtonText_AllowAccess" : "DriverAndPermissions_MicAccess_ButtonText_OpenSettings");
    }
}
