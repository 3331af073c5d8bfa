/*
 * Connects the capture device page's controls to its view model in code instead of XAML markup.
 * InitializeViewModelBindings makes one Bind call per control property, grouped by feature, and
 * passes a property path string, an optional converter resource key and a binding mode that
 * defaults to OneWay. Bind builds each Binding with the page's current ViewModel as its source and
 * attaches it to the target property. LookupConverter resolves converter keys from the page's
 * resources first and then from the application's resources. ViewModel must already be set when
 * the bindings are created, because each binding captures its value at that moment.
 */
using Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters;
using Obvoto.Studio.Common.Ui.Controls;
using Obvoto.Studio.Ui;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;

// ReSharper disable StringLiteralTypo
#pragma warning disable IDE0059 // Unnecessary assignment of a value

namespace Obvoto.Studio.Views.Navigation;

/// <summary>
/// The page that allows the user to view and edit their capture device
/// </summary>
internal sealed partial class CaptureDevicePage : Page
{
    /// <summary>
    /// Paths are plain strings, so the compiler does not catch a misspelled or renamed view-model
    /// property.
    /// </summary>
    private void InitializeViewModelBindings()
    {
        // Device settings pane
        Bind(DeviceSettingsSplitView, SplitView.IsPaneOpenProperty, "IsDeviceSettingsPaneOpen");
        // Both bindings are OneWay, so this binding does not write the toggle's own changes back
        // to IsDeviceSettingsPaneOpen.
        Bind(DeviceSettingsPaneToggle, ToggleButton.IsCheckedProperty, "IsDeviceSettingsPaneOpen");

        // Selected device
        Bind(DeviceHeader, UIElement.VisibilityProperty, "SelectedVideoDevice", "NullToCollapsedConverter");
        // The header and the device controls both depend on whether a device is selected.
        Bind(DeviceControls, UIElement.VisibilityProperty, "SelectedVideoDevice", "NullToCollapsedConverter");
        Bind(CameraRecordingFlyout, CameraRecordingFlyoutControl.SelectedVideoDeviceProperty, "SelectedVideoDevice");
        Bind(RecordingFlyout, RecordingFlyoutControl.SelectedVideoDeviceProperty, "SelectedVideoDevice");
        // The info flyouts receive the selected device object itself as their view model.
        Bind(CameraDeviceInfoFlyout, CameraDeviceInfoFlyoutControl.ViewModelProperty, "SelectedVideoDevice");
        Bind(CaptureDeviceInfoFlyout, CaptureDeviceInfoFlyoutControl.ViewModelProperty, "SelectedVideoDevice");

        // Capture setting categories
        Bind(CaptureSettingCategorySelector, ItemsControl.ItemsSourceProperty, "CaptureSettings");
        // This index binding is also OneWay, so the selector's own selection changes are not
        // pushed back through it.
        Bind(CaptureSettingCategorySelector, Selector.SelectedIndexProperty, "SelectedCaptureSettingCategoryIndex");
        Bind(CaptureSettingCategoryControl, Control.IsEnabledProperty, "IsSelectedVideoDeviceInitialized");
        Bind(CaptureSettingContent, Control.IsEnabledProperty, "IsSelectedVideoDeviceInitialized");
        Bind(CaptureSettingContent, ContentControl.ContentProperty, "SelectedCaptureSettingCategory");
        Bind(CaptureSettingHeader, ContentControl.ContentProperty, "SelectedCaptureSettingCategory");
        // The dotted path follows the nested IsLoading property of whichever category is currently
        // selected.
        Bind(CaptureSettingLoadingRing, ProgressRing.IsActiveProperty, "SelectedCaptureSettingCategory.IsLoading");

        // Audio
        Bind(MuteToggleButton, ToggleButton.IsCheckedProperty, "AudioVideoController.IsAudioMuted", mode: BindingMode.TwoWay);
        Bind(VolumeSlider, HorizontalLevelSlider.SliderValueProperty, "AudioVideoController.AudioVolume", mode: BindingMode.TwoWay);
        // The left and right peak levels feed the slider's meter one way only.
        Bind(VolumeSlider, HorizontalLevelSlider.ValueLeftProperty, "AudioVideoController.AudioPeakVolume.LevelLeft");
        Bind(VolumeSlider, HorizontalLevelSlider.ValueRightProperty, "AudioVideoController.AudioPeakVolume.LevelRight");

        // Preview to prompter
        Bind(PrompterPreviewButton, PreviewToPrompterButton.CameraIdProperty, "SelectedVideoDevice.Id");
        Bind(PrompterPreviewButton, PreviewToPrompterButton.ServiceProperty, "PreviewToPrompter");

        // Camera only controls
        Bind(PreviewToggleButton, ToggleButton.IsCheckedProperty, "AudioVideoController.IsPreviewRequested", "InvertBoolConverter");
        Bind(PreviewToggleButton, UIElement.VisibilityProperty, "IsSelectedVideoDeviceCamera", "BoolToVisibleConverter");
        Bind(CameraHudSeparator, UIElement.VisibilityProperty, "IsSelectedVideoDeviceCamera", "BoolToVisibleConverter");
        Bind(CameraRecordingFlyout, UIElement.VisibilityProperty, "IsSelectedVideoDeviceCamera", "BoolToVisibleConverter");
        // The same camera flag drives the two recording flyouts through opposite-named converters.
        Bind(RecordingFlyout, UIElement.VisibilityProperty, "IsSelectedVideoDeviceCamera", "BoolToCollapsedConverter");

        // Recording flyouts
        Bind(CameraRecordingFlyout, CameraRecordingFlyoutControl.AudioVideoControllerProperty, "AudioVideoController");
        Bind(RecordingFlyout, RecordingFlyoutControl.AudioVideoControllerProperty, "AudioVideoController");
        Bind(CameraRecordingFlyout, CameraRecordingFlyoutControl.AudioSourceSelectionProperty, "AudioSourceSelection");
        Bind(RecordingFlyout, RecordingFlyoutControl.AudioSourceSelectionProperty, "AudioSourceSelection");

        // Camera HUD
        Bind(CameraHudToggleButton, ToggleButton.IsCheckedProperty, "AudioVideoController.IsCameraHudShown");
        Bind(CameraHudToggleButton, Control.IsEnabledProperty, "IsCameraHudAvailable");

        // Snapshot
        Bind(SnapshotButton, ButtonBase.CommandProperty, "AudioVideoController.CaptureSnapshotCommand");
        Bind(SnapshotButton, Control.IsEnabledProperty, "AudioVideoController.IsRecordingAllowed");
        // The glyph is assigned once here instead of being bound, so it never follows the view
        // model.
        SnapshotGlyph.Glyph = "\uEF67";

        // Recording
        Bind(RecordToggleButton, Control.IsEnabledProperty, "AudioVideoController.IsRecordingAllowed");
        // Recording state is displayed from the controller, and toggling the button is not written
        // back through this binding.
        Bind(RecordToggleButton, ToggleButton.IsCheckedProperty, "AudioVideoController.IsRecording");
        Bind(RecordToggleButton, RecordButton.RecordDurationProperty, "AudioVideoController.RecordDuration");
        Bind(RecordToggleButton, RecordButton.RecordSizeBytesProperty, "AudioVideoController.RecordSizeBytes");

        // Recordings library
        Bind(RecordingsLibraryButton, ButtonBase.CommandProperty, "Recordings.OpenRecordingsDirectoryCommand", mode: BindingMode.OneTime);
        Bind(RecordingsLibraryButton, LibraryButton.RecordingProperty, "Recordings.LastRecording");

        // Player
        Bind(PreviewPlayer, AudioVideoPlayer.IsRecordingProperty, "AudioVideoController.IsRecording");
        Bind(PreviewPlayer, AudioVideoPlayer.AudioSourceProperty, "AudioVideoController.AudioMediaSource");
        Bind(PreviewPlayer, AudioVideoPlayer.CameraHudProperty, "CameraHud");
    }

    private void Bind(DependencyObject target, DependencyProperty property, string path, string converterKey = null, BindingMode mode = BindingMode.OneWay)
    {
        // Source is captured as the current ViewModel object, so a later reassignment of ViewModel
        // leaves these bindings on the old one.
        var binding = new Binding
        {
            Source = ViewModel,
            Path = new PropertyPath(path),
            Mode = mode,
        };

        // A null key means the value passes to the target without any conversion.
        if (converterKey != null)
        {
            binding.Converter = LookupConverter(converterKey);
        }

        // SetBinding replaces any binding or local value already on that target property.
        BindingOperations.SetBinding(target, property, binding);
    }

    private IValueConverter LookupConverter(string key)
    {
        // A page resource wins over an application resource with the same key.
        if (Resources.TryGetValue(key, out var resource))
        {
            // This returns here even when the page resource is not a converter, so the result is
            // null and the application resources are never checked.
            return resource as IValueConverter;
        }

        // Application resources are used only when the page has no resource under this key.
        return Application.Current.Resources[key] as IValueConverter;
    }
}
