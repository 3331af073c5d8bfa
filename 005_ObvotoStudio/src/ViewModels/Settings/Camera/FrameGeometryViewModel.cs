using CommunityToolkit.Mvvm.ComponentModel;

using System.ComponentModel;

namespace Obvoto.Studio.ViewModels.Settings.Camera
{
    /// <summary>
    /// Shared brain for the live-frame overlay: owns Zoom/Pan/Tilt and coalesces frame drags into one device write.
    /// </summary>
    internal sealed partial class FrameGeometryViewModel : ObservableObject, IDisposable
    {
        #region Properties

        public ZoomSettingViewModel ZoomVm { get; }
        public PanSettingViewModel? PanVm { get; }
        public TiltSettingViewModel? TiltVm { get; }

        /// <summary>Symmetric range on each side of center.</summary>
        public int PanExtent => PanVm is { } pan ? Math.Max(Math.Abs(pan.MinValue), pan.MaxValue) : 0;

        /// <summary>
        /// The extent is the larger side, so min -170 and max 150 give 170, the same rule as
        /// PanExtent.
        /// </summary>
        public int TiltExtent => TiltVm is { } tilt ? Math.Max(Math.Abs(tilt.MinValue), tilt.MaxValue) : 0;

        /// <summary>True while the user is interacting with the frame.</summary>
        [ObservableProperty]
        public partial bool IsInteracting { get; set; }

        /// <summary>Zoom percent readout for the footer.</summary>
        public int ZoomPercent
        {
            // Percent is relative to the minimum zoom: min 100 and value 250 read as 250.
            get => ZoomVm.MinValue > 0
                ? (int)Math.Round(ZoomVm.SliderValue / ZoomVm.MinValue * 100)
                : 100;
            // Not awaited; 200 percent with min 100 writes 200.
            set => _ = ZoomVm.SetValueFromUiAsync((value / 100.0) * ZoomVm.MinValue);
        }

        /// <summary>100 is no crop.</summary>
        public int ZoomPercentMinimum => 100;

        /// <summary>
        /// Example: min 100 and max 400 give 400.
        /// </summary>
        public int ZoomPercentMaximum => ZoomVm.MinValue > 0
            ? (int)Math.Round(ZoomVm.MaxValue / ZoomVm.MinValue * 100)
            : 100;

        /// <summary>Unified pose the overlay maps to its frame.</summary>
        public FramePtz CurrentPtz => new(ZoomVm.SliderValue, PanVm?.Value ?? 0, TiltVm?.Value ?? 0);

        #endregion

        #region MAPPING

        // Target waiting for the writer to start or finish its current pass; at most one is kept.
        private FramePtz? _pending;

        // True while the writer task is draining _pending.
        private bool _isWriting;

        #endregion

        public FrameGeometryViewModel(
            ZoomSettingViewModel zoomVm,
            PanSettingViewModel? panVm,
            TiltSettingViewModel? tiltVm)
        {
            ZoomVm = zoomVm;
            PanVm = panVm;
            TiltVm = tiltVm;

            // Zoom changes move the percent readout.
            ZoomVm.PropertyChanged += OnZoomPropertyChanged;
        }

        #region MAPPING

        private void OnZoomPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(SliderSettingViewModel.SliderValue):
                    OnPropertyChanged(nameof(ZoomPercent));
                    break;
            }
        }

        /// <summary>
        /// Latest-wins merge: queues ptz and drains it in one writer task, zoom then pan then tilt, so a fast drag can't reorder commands at the device.
        /// </summary>
        internal void RequestFrame(FramePtz target)
        {
            // Overwrites any target that hasn't started, so intermediate drag positions are
            // dropped.
            _pending = target;

            // WriteLoopAsync sets _isWriting before its first await, so a request arriving while a
            // write is in flight joins the running loop instead of starting a second one.
            if (!_isWriting)
            {
                _ = WriteLoopAsync();
            }
        }

        private async Task WriteLoopAsync()
        {
            _isWriting = true;

            try
            {
                while (_pending is { } target)
                {
                    // Cleared before the writes, so a request arriving during an await is picked
                    // up on the next pass.
                    _pending = null;

                    // Unchanged axes are skipped to avoid redundant device writes.
                    if (target.Zoom != ZoomVm.SliderValue)
                    {
                        await ZoomVm.SetValueFromUiAsync(target.Zoom);
                    }

                    if (PanVm is not null && target.Pan != PanVm.Value)
                    {
                        await PanVm.SetValueFromUiAsync(target.Pan);
                    }

                    if (TiltVm is not null && target.Tilt != TiltVm.Value)
                    {
                        await TiltVm.SetValueFromUiAsync(target.Tilt);
                    }
                }
            }
            finally
            {
                // Reset in finally so a failed write doesn't stop later requests from starting a
                // writer.
                _isWriting = false;
            }
        }

        #endregion

        #region DISPOSE

        public void Dispose()
        {
            // Only the zoom handler was attached, in the constructor.
            ZoomVm.PropertyChanged -= OnZoomPropertyChanged;
        }

        #endregion
    }
}
