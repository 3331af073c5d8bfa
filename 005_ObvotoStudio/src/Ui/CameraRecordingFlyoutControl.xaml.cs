#nullable disable

namespace Obvoto.Studio.Ui
{
    /// <summary>
    /// Video flyout control for CameraRecording mode.
    /// </summary>
    internal sealed partial class CameraRecordingFlyoutControl : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        /// <summary>
        /// AudioSourceSelection Dependency Property
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty AudioSourceSelectionProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                nameof(AudioSourceSelection),
                typeof(global::Obvoto.Studio.ViewModels.AudioSourceSelectionViewModel),
                typeof(global::Obvoto.Studio.Ui.CameraRecordingFlyoutControl),
                new global::Microsoft.UI.Xaml.PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the AudioSourceSelection property. This dependency property 
        /// indicates A class that handles audio source selection.
        /// </summary>
        public global::Obvoto.Studio.ViewModels.AudioSourceSelectionViewModel AudioSourceSelection
        {
            get
            {
                // The cast fails only if a value of another type was stored; Register limits the
                // property type to AudioSourceSelectionViewModel.
                return (global::Obvoto.Studio.ViewModels.AudioSourceSelectionViewModel)GetValue(AudioSourceSelectionProperty);
            }
            set
            {
                // The audio row shows SelectedGroupedOption.DisplayName from this object, updated
                // OneWay.
                SetValue(AudioSourceSelectionProperty, value);
            }
        }

        /// <summary>
        /// SelectedVideoDevice Dependency Property
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty SelectedVideoDeviceProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                nameof(SelectedVideoDevice),
                typeof(global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel),
                typeof(global::Obvoto.Studio.Ui.CameraRecordingFlyoutControl),
                new global::Microsoft.UI.Xaml.PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the SelectedVideoDevice property. This dependency property 
        /// indicates A class that represents a video device.
        /// </summary>
        public global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel SelectedVideoDevice
        {
            get
            {
                // The picture and name bindings read Image and Name from this, so a null device
                // leaves both empty.
                return (global::Obvoto.Studio.ViewModels.VideoDevice.VideoDeviceViewModel)GetValue(SelectedVideoDeviceProperty);
            }
            set
            {
                // Setting this only affects the displayed device; the markup has no binding that
                // writes it back.
                SetValue(SelectedVideoDeviceProperty, value);
            }
        }

        /// <summary>
        /// AudioVideoController Dependency Property
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty AudioVideoControllerProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                nameof(AudioVideoController),
                typeof(global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel),
                typeof(global::Obvoto.Studio.Ui.CameraRecordingFlyoutControl),
                new global::Microsoft.UI.Xaml.PropertyMetadata(null));

        /// <summary>
        /// Gets or sets the AudioVideoController property. This dependency property 
        /// indicates A class that controls video and audio.
        /// </summary>
        public global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel AudioVideoController
        {
            get
            {
                // Stays null until a parent sets it (metadata default is null); the markup's
                // OneWay bindings through Info.RecordingInfo and Info.VideoPreviewInfo then have
                // nothing to read.
                return (global::Obvoto.Studio.ViewModels.AudioVideoControllerViewModel)GetValue(AudioVideoControllerProperty);
            }
            set
            {
                // Replacing the controller re-evaluates every binding path under it, including the
                // in-use banner and the resolution, bitrate and HDR rows.
                SetValue(AudioVideoControllerProperty, value);
            }
        }

        /// <summary>
        /// Initializes a new instance of the CameraRecordingFlyoutControl class.
        /// </summary>
        public CameraRecordingFlyoutControl()
        {
            // Must run before any x:Bind in the markup can resolve; it builds the tree and wires
            // the OneWay bindings to these three properties.
            this.InitializeComponent();
        }
    }
}
