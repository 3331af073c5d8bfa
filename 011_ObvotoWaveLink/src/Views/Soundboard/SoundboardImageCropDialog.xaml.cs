using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Obvoto.WaveLink.Services;

namespace Obvoto.WaveLink.Views.Soundboard;

/// <summary>
/// Lets the user frame a crop of an uploaded image and yields back the crop the user framed.
/// </summary>
public sealed partial class SoundboardImageCropDialog : ContentDialogEx
{
    public SoundboardImageCropDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Hands the dialog the image to frame. The primary button is enabled only once the
    /// image has loaded.
    /// </summary>
    internal void Initialize(CropSourceImage image, string soundName)
    {
        CropView.Load(image, soundName);
        // This is read once, right after Load returns, so it only reflects the load state at that
        // moment and is not set again by this dialog.
        IsPrimaryButtonEnabled = CropView.IsImageLoaded;
    }

    /// <summary>
    /// The crop the user framed.
    /// </summary>
    internal CropSquare Selection => CropView.Selection;
}
