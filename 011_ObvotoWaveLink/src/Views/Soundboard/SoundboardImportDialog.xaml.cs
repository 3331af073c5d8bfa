using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Obvoto.BaseClasses.Core;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Obvoto.WaveLink.Services;
using Obvoto.WaveLink.ViewModels.Soundboard;
using Obvoto.WaveLink.Views.Navigation;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage.Pickers;

namespace Obvoto.WaveLink.Views.Soundboard;

/// <summary>
/// The sound import sheet: pick or drop files, trim each, set its name, category and artwork,
/// then import. An artwork image is cropped in the dialog's own space, in place of the import
/// content, and the import verbs return once the crop is applied or cancelled.
/// </summary>
public sealed partial class SoundboardImportDialog : ContentDialogEx
{
    private readonly ILogger<SoundboardImportDialog> _log = Obvoto.BaseClasses.Core.Logger.Log.LoggerFactory.CreateLogger<SoundboardImportDialog>();
    private SoundImportFileViewModel? _cropFile;
    private Windows.Storage.StorageFile? _cropSource;
    private bool _applyingCrop;

    internal SoundImportViewModel? ViewModel { get; private set; }

    public SoundboardImportDialog()
    {
        InitializeComponent();
    }

    internal void Initialize(SoundImportViewModel viewModel)
    {
        ViewModel = viewModel;
        viewModel.PropertyChanged += OnViewModelPropertyChanged;
        // Sets the title and button state for the starting step. Later changes come only from the
        // filtered PropertyChanged events.
        UpdateChrome();
        // ViewModel is assigned after InitializeComponent has evaluated the x:Bind paths. Without
        // this refresh, the bindings keep their null-ViewModel values.
        Bindings.Update();
    }

    private void OnViewModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only these properties affect the title, the primary label or whether import is allowed.
        // Other edits don't rebuild the chrome.
        if (e.PropertyName is nameof(SoundImportViewModel.TotalCount) or nameof(SoundImportViewModel.ReadyCount)
            or nameof(SoundImportViewModel.CanImport) or nameof(SoundImportViewModel.IsSingleReview)
            or nameof(SoundImportViewModel.Step))
            UpdateChrome();
    }

    /// <summary>
    /// The shared chrome carries the import verbs. While several files are reviewed, the title
    /// repeats the number of files and the primary label the number ready to import.
    /// </summary>
    private void UpdateChrome()
    {
        // While cropping, Close means "cancel the crop". OnCloseButtonClick and OnClosing keep it
        // from dismissing the import.
        CloseButtonText = LocalizedString.Get(_cropFile != null ? "Soundboard_Crop_Cancel" : "Soundboard_Import_Cancel");

        // Cropping an image replaces this sheet's chrome for the moment; the import verbs return
        // when the crop is applied or cancelled.
        if (_cropFile != null)
        {
            Title = LocalizedString.Get("Soundboard_Crop_Title");
            PrimaryButtonText = LocalizedString.Get("Soundboard_Crop_Apply");
            // Apply stays disabled until the crop view has an image, so a selection can't be
            // stored from an empty surface.
            IsPrimaryButtonEnabled = CropView.IsImageLoaded;
            return;
        }

        // Counts appear only in multi-file review. For example, 5 files with 3 ready gives a title
        // count of 5 and a primary count of 3.
        bool hasSelection = ViewModel.IsMultiReview && ViewModel.TotalCount > 0;
        Title = hasSelection ? LocalizedString.GetFormatted("Soundboard_Import_TitleCount", ViewModel.TotalCount) : LocalizedString.Get("Soundboard_Import_Title");
        PrimaryButtonText = hasSelection ? LocalizedString.GetFormatted("Soundboard_Import_ConfirmCount", ViewModel.ReadyCount) : LocalizedString.Get("Soundboard_Import_Confirm");
        IsPrimaryButtonEnabled = ViewModel.CanImport;
    }

    /// <summary>
    /// The crop surface replaces the import content for the duration of a crop and is kept at
    /// least the import's height so the dialog doesn't visibly shrink.
    /// </summary>
    private bool IsCropping => _cropFile != null;

    private async Task EnterCropAsync(SoundImportFileViewModel file, Windows.Storage.StorageFile image)
    {
        CropSourceImage? source = await SoundboardArtworkStore.LoadForCroppingAsync(image);
        // An unreadable image leaves the import as it was. Nothing is swapped and no preview is
        // stopped.
        if (source == null)
        {
            _log?.LogWarning("Soundboard: '{Path}' is not an image the decoder can read", image.Path);
            return;
        }

        // Stops audio preview so nothing keeps playing behind the crop surface.
        ViewModel.StopPreview();
        _cropFile = file;
        _cropSource = image;
        // ImportContent must be measured before it is collapsed, because a collapsed element
        // reports an ActualHeight of zero. Both minimums keep the dialog from shrinking while the
        // crop surface is shown.
        ImportContent.MinHeight = ImportContent.ActualHeight;
        CropView.MinHeight = ImportContent.ActualHeight;
        ImportContent.Visibility = Visibility.Collapsed;
        CropView.Visibility = Visibility.Visible;
        CropView.Load(source, file.Name);
        UpdateChrome();
    }

    private void LeaveCrop()
    {
        _cropFile = null;
        _cropSource = null;
        CropView.Clear();
        CropView.Visibility = Visibility.Collapsed;
        ImportContent.Visibility = Visibility.Visible;
        UpdateChrome();
    }

    /// <summary>
    /// Stores the cropped image and adopts it for the clip, discarding the image it replaces.
    /// </summary>
    private async Task ApplyCropAsync()
    {
        // A crop with no file, no source or no loaded image has nothing to apply, so it just
        // closes.
        if (_cropFile is not { } file || _cropSource is not { } source || !CropView.IsImageLoaded)
        {
            LeaveCrop();
            return;
        }

        // Guards against a second Apply click while the store is still awaited. That click would
        // store a second copy and delete the first as "previous".
        if (_applyingCrop)
            return;

        _applyingCrop = true;
        try
        {
            // The new image is stored before the old one is deleted. If StoreCroppedAsync throws,
            // ImagePath is left unchanged and the previous image still exists.
            string? previous = file.ImagePath;
            file.ImagePath = await SoundboardArtworkStore.StoreCroppedAsync(source, CropView.Selection);
            file.ImageSourceName = source.Name;
            SoundboardArtworkStore.Delete(previous);
        }
        catch (Exception ex)
        {
            _log?.LogWarning(ex, "Soundboard: Failed to store the artwork image '{Path}'", source.Path);
        }
        finally
        {
            _applyingCrop = false;
        }

        // The crop closes whether or not storing succeeded. A failure is only logged, and the clip
        // keeps its earlier artwork.
        LeaveCrop();
    }

    private async void OnPrimaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        // The primary button applies the crop while cropping; the sheet stays open.
        if (!IsCropping)
            return;

        // Cancel has to be set before the first await. The dialog reads it when this handler
        // yields, so setting it after ApplyCropAsync would let the whole import close.
        args.Cancel = true;
        await ApplyCropAsync();
    }

    private void OnCloseButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        if (!IsCropping)
            return;

        // Cancel backs out of the crop and keeps the import itself open.
        args.Cancel = true;
        LeaveCrop();
    }

    private void OnClosing(ContentDialog sender, ContentDialogClosingEventArgs args)
    {
        if (!IsCropping)
            return;

        // Any close route - a scrim click, Escape - backs out of the crop rather than dismissing
        // the import.
        args.Cancel = true;
        LeaveCrop();
    }

    private void OnClosed(ContentDialog sender, ContentDialogClosedEventArgs args)
    {
        // Unsubscribes before the view model is disposed, so late notifications can't reach this
        // dialog.
        ViewModel.PropertyChanged -= OnViewModelPropertyChanged;

        // Without an import every stored image is discarded; after one, only the images of the
        // clips that were not ready to import.
        IEnumerable<string> orphans = args.Result != ContentDialogResult.Primary
            ? ViewModel.StoredImages
            : ViewModel.Files.Where(f => !f.IsReady).Select(f => f.ImagePath);
        // The paths are listed in full before any deletion begins, so the loop never enumerates
        // view-model state while files are being removed.
        foreach (string path in orphans.ToList())
            SoundboardArtworkStore.Delete(path);

        // Disposal comes after the orphan paths have been read from StoredImages and Files.
        ViewModel.Dispose();
    }

    private async void OnBrowseClick(object sender, RoutedEventArgs e)
    {
        await PickFilesAsync();
    }

    private async void OnAddMoreClick(object sender, RoutedEventArgs e)
    {
        await PickFilesAsync();
    }

    private void OnChooseAnotherClick(object sender, RoutedEventArgs e)
    {
        // Images are deleted while StoredImages still lists them, before Reset starts the pick
        // step over.
        foreach (string path in ViewModel.StoredImages.ToList())
            SoundboardArtworkStore.Delete(path);
        ViewModel.Reset();
    }

    private async Task PickFilesAsync()
    {
        IReadOnlyList<string> paths = await SoundboardPickers.PickAudioFilesAsync(_log);
        if (paths.Count > 0)
            ViewModel.AddPaths(paths);
    }

    // --- drop zone: the whole dialog takes a drop ---

    /// <summary>
    /// Allows the drop from anywhere over the dialog. During a crop the import drop target steps
    /// aside.
    /// </summary>
    private void OnDialogDragEnter(object sender, DragEventArgs e)
    {
        // The check for IsCropping leaves the crop surface free of the import's drop highlight.
        if (IsCropping || !e.DataView.Contains(StandardDataFormats.StorageItems))
            return;

        ViewModel.IsDragOver = true;
    }

    private void OnDialogDragOver(object sender, DragEventArgs e)
    {
        if (IsCropping || !e.DataView.Contains(StandardDataFormats.StorageItems))
            return;

        e.AcceptedOperation = DataPackageOperation.Copy;
        // DragUIOverride can be null, so the caption and glyph are hidden only when it is
        // available.
        if (e.DragUIOverride != null)
        {
            e.DragUIOverride.IsCaptionVisible = false;
            e.DragUIOverride.IsGlyphVisible = false;
        }

        ViewModel.IsDragOver = true;
    }

    /// <summary>
    /// Unconditional, so the overlay can't stay lit if a crop began mid-drag.
    /// </summary>
    private void OnDialogDragLeave(object sender, DragEventArgs e) => ViewModel.IsDragOver = false;

    private async void OnDialogDrop(object sender, DragEventArgs e)
    {
        // The overlay is cleared first, so it disappears even when the drop is ignored.
        ViewModel.IsDragOver = false;
        if (IsCropping || !e.DataView.Contains(StandardDataFormats.StorageItems))
            return;

        // Reading the dropped items is async. The deferral keeps the drop operation open until the
        // paths are read, and it is completed on every path, including failures.
        DragOperationDeferral deferral = e.GetDeferral();
        try
        {
            IReadOnlyList<Windows.Storage.IStorageItem> items = await e.DataView.GetStorageItemsAsync();
            ViewModel.AddPaths(items.Select(i => i.Path));
        }
        catch (Exception ex)
        {
            _log?.LogWarning(ex, "Soundboard: Failed to read the files dropped on the import dialog");
        }
        finally
        {
            deferral.Complete();
        }
    }

    // --- preview buttons and edits ---

    private void OnSinglePreviewClick(object sender, RoutedEventArgs e)
    {
        if (ViewModel.Single is { } file)
            ViewModel.TogglePreview(file);
    }

    private void OnSingleTrimChanged(object sender, WaveformTrimChangedEventArgs e)
    {
        if (ViewModel.Single is { } file)
            ViewModel.SetTrim(file, e.TrimStart, e.TrimEnd);
    }

    private void OnSingleArtworkFlyoutOpening(object sender, object e) => SingleArtworkPicker.OpenAsync();

    private void OnSingleEmojiPicked(object sender, string emoji)
    {
        SingleArtworkFlyout.Hide();
        if (ViewModel.Single is { } file)
            ApplyEmoji(file, emoji);
    }

    private async void OnSingleUploadImageClick(object sender, RoutedEventArgs e)
    {
        if (ViewModel.Single is { } file)
            await UploadImageAsync(file);
    }

    /// <summary>
    /// Each row control carries its SoundImportFileViewModel in Tag through Tag="{x:Bind}". A
    /// sender without one is ignored.
    /// </summary>
    private static SoundImportFileViewModel? FileOf(object sender) => (sender as FrameworkElement)?.Tag as SoundImportFileViewModel;

    private void OnRowPreviewClick(object sender, RoutedEventArgs e)
    {
        if (FileOf(sender) is { } file)
            ViewModel.TogglePreview(file);
    }

    private void OnRowExpandClick(object sender, RoutedEventArgs e)
    {
        if (FileOf(sender) is { } file)
            file.IsExpanded = !file.IsExpanded;
    }

    private void OnRowRemoveClick(object sender, RoutedEventArgs e)
    {
        if (FileOf(sender) is not { } file)
            return;

        // Whatever the clip nominated is discarded at once - see StoredImages.
        SoundboardArtworkStore.Delete(file.ImagePath);
        ViewModel.Remove(file);
    }

    private void OnRowTrimChanged(object sender, WaveformTrimChangedEventArgs e)
    {
        if (FileOf(sender) is { } file)
            ViewModel.SetTrim(file, e.TrimStart, e.TrimEnd);
    }
    private void OnRowEmojiPicked(object sender, string emoji)
    {
        if (FileOf(sender) is { } file)
            ApplyEmoji(file, emoji);
    }

    private async void OnRowUploadImageRequested(object sender, EventArgs e)
    {
        if (FileOf(sender) is { } file)
            await UploadImageAsync(file);
    }

    /// <summary>
    /// An emoji replaces an uploaded image: the old copy is deleted outright.
    /// </summary>
    private static void ApplyEmoji(SoundImportFileViewModel file, string emoji)
    {
        // The file is deleted before ImagePath is cleared, because afterwards nothing refers to
        // the old copy.
        SoundboardArtworkStore.Delete(file.ImagePath);
        file.ImagePath = null;
        file.Emoji = emoji;
    }

    private async Task UploadImageAsync(SoundImportFileViewModel file)
    {
        if (await SoundboardPickers.PickImageAsync(_log) is { } image)
            await EnterCropAsync(file, image);
    }

    // --- localized presentation (x:Bind functions, invariant structural text) ---

    /// <summary>
    /// The length of a clip: an ellipsis while it decodes, a note when it can't be read, and
    /// otherwise the trimmed length.
    /// </summary>
    internal static string LengthText(SoundImportFileState state, double trimmedSeconds) =>
        state switch
        {
            SoundImportFileState.Decoding => "…",
            SoundImportFileState.CantRead => LocalizedString.Get("Soundboard_Import_CantRead"),
            _ => SoundboardTimeFormat.Format(trimmedSeconds),
        };

    internal static string SummaryText(int ready, int total, bool decoding)
    {
        string count = LocalizedString.GetFormatted("Soundboard_Import_SummaryReady", ready, total);
        // The ready count is built first and then wrapped. While decoding, the reading text
        // contains the "ready of total" text.
        return decoding ? LocalizedString.GetFormatted("Soundboard_Import_SummaryReading", count) : count;
    }

    internal static string TotalText(double totalSeconds) => LocalizedString.GetFormatted("Soundboard_Import_SummaryTotal", SoundboardTimeFormat.Format(totalSeconds));

    /// <summary>The skipped heading: one file, or a count of them.</summary>
    internal static string SkippedText(int count) => count switch
    {
        1 => LocalizedString.Get("Soundboard_Import_SkippedOne"),
        _ => LocalizedString.GetFormatted("Soundboard_Import_SkippedCount", count),
    };

    /// <summary>
    /// A skipped file's reason line, picked from the rejection: too large, otherwise not audio.
    /// </summary>
    internal static string ReasonText(SoundImportRejection reason) =>
        LocalizedString.Get(reason is SoundImportRejection.TooLarge ? "Soundboard_Import_Reason_TooLarge" : "Soundboard_Import_Reason_NotAudio");

    /// <summary>The multi-file row's expander label.</summary>
    internal static string ExpandName(string name) => LocalizedString.GetFormatted("Soundboard_Import_ExpandName", name);

    /// <summary>The multi-file row's remove button label.</summary>
    internal static string RemoveName(string name) => LocalizedString.GetFormatted("Soundboard_Import_RemoveName", name);

    /// <summary>The multi-file row's expander glyph; the down chevron while collapsed.</summary>
    internal static string ExpandGlyph(bool expanded) => expanded ? "\uEB26" : "\uEB1E";

    /// <summary>
    /// The drop zone is reachable while blank (the pick step) and from inside the review, so the
    /// two carry different actions under the same zone.
    /// </summary>
    internal static string DropOverlayText(bool isPickStep) => LocalizedString.Get(isPickStep ? "Soundboard_Board_DropToImport" : "Soundboard_Import_DropToAdd");
}
