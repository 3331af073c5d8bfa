/*
 * Decides whether the live pan, tilt and zoom differ from the values stored in the selected preset
 * slot. IsDirty is always false while a transition runs. RefreshDirtyState re-raises IsDirty and
 * re-queries the Save command, so saving stays enabled only while the framing is unsaved.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.Studio.Common.Services;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.ViewModels.Settings.Camera
{
    internal partial class FramePresetsViewModel
    {
        /// <summary>True when the current pan, tilt and zoom differ from the selected slot.</summary>
        public bool IsDirty => !IsTransitioning && !MatchesSelectedSlot();

        private bool MatchesSelectedSlot()
        {
            if (!IsValidIndex(SelectedIndex))
            {
                return false;
            }

            CameraFramePreset? slot = _slotValues[SelectedIndex];
            // A missing or invalid slot never matches, so an empty slot reads dirty and can be
            // saved.
            if (slot is null || !slot.IsValid)
            {
                return false;
            }

            // Slot pan and tilt are doubles rounded to even on midpoints, so 12.5 rounds to 12 and
            // 12.6 rounds to 13.
            if (PanVm.Value != (int)Math.Round(slot.Pan))
            {
                return false;
            }

            if (TiltVm.Value != (int)Math.Round(slot.Tilt))
            {
                return false;
            }

            // Half a slider step is the tolerance: a StepSize of 0.1 gives 0.05, so a slider at
            // 1.23 still matches a stored zoom of 1.2.
            double zoomEpsilon = ZoomVm.StepSize > 0
                ? ZoomVm.StepSize / 2.0
                : FallbackZoomEpsilon;
            if (Math.Abs(ZoomVm.SliderValue - slot.Zoom) > zoomEpsilon)
            {
                return false;
            }

            return true;
        }

        /// <summary>Recompute IsDirty after an external state change.</summary>
        internal void RefreshDirtyState()
        {
            OnPropertyChanged(nameof(IsDirty));
            SavePresetCommand.NotifyCanExecuteChanged();
        }
    }
}
