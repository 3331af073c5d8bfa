using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Controls;

namespace Obvoto.WaveLink.Views.Soundboard;

/// <summary>
/// Confirms deleting one or more soundboard sounds.
/// </summary>
public sealed partial class SoundboardDeleteSoundsDialog : ContentDialogEx
{
    public SoundboardDeleteSoundsDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Sets the title and confirm-button labels for the given sound count.
    /// </summary>
    public void SetCount(int count)
    {
        // The count goes to the format strings rather than being pluralized here, so the localized
        // resources decide the singular and plural wording.
        Title = LocalizedString.GetFormatted("Soundboard_Delete_Title", count);
        PrimaryButtonText = LocalizedString.GetFormatted("Soundboard_Delete_Confirm", count);
    }
}
