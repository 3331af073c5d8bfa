using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.Studio.Common.Services;
using Microsoft.Extensions.Logging;
using CommunityToolkit.Mvvm.Input;

namespace Obvoto.Studio.ViewModels.Settings.Camera
{
    internal partial class FramePresetsViewModel
    {
        /// <summary>Index of the active preset slot.</summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsDirty))]
        [NotifyCanExecuteChangedFor(nameof(SavePresetCommand))]
        public partial int SelectedIndex { get; set; }

        /// <summary>Driven by the async preset transition handshake.</summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsDirty))]
        [NotifyCanExecuteChangedFor(nameof(SavePresetCommand))]
        public partial bool IsTransitioning { get; set; }

        private static bool IsValidIndex(int index) => index >= 0 && index < MaxNumberOfPresets;

        /// <summary>
        /// Every user-driven change of the index ends in a device write; writes made inside
        /// ApplyFromModel skip this path.
        /// </summary>
        partial void OnSelectedIndexChanged(int value)
        {
            if (IsApplyingFromModel)
            {
                return; // Hydration or external listener echo; no hardware round trip.
            }

            // Out-of-range values revert to the last confirmed slot.
            if (!IsValidIndex(value))
            {
                // The revert goes through ApplyFromModel so that setting the index back does not
                // start another selection.
                ApplyFromModel(() => SelectedIndex = _lastConfirmedIndex);
                return;
            }

            // Fire-and-forget: SelectPresetAsync logs and rolls back on its own, so nothing is
            // awaited here.
            _ = SelectPresetAsync(value);
        }

        /// <summary>
        /// Commit a slot selection. Rolls back the UI to the previously confirmed index when
        /// the device write fails.
        /// </summary>
        internal async Task<bool> SelectPresetAsync(int index)
        {
            if (!IsValidIndex(index))
            {
                return false;
            }

            int previous = _lastConfirmedIndex;
            // Raising IsTransitioning first keeps IsDirty false and the save button off while the
            // camera moves.
            IsTransitioning = true;

            // The index is set inside ApplyFromModel so that OnSelectedIndexChanged does not call
            // this method again.
            ApplyFromModel(() => SelectedIndex = index);

            bool success = await Model.Camera_SetFramePresetAsync(index);
            Log.LogInformation("Camera setting write: FramePreset = {Value} on {Device}; success: {Succeeded}", index, Model.Info?.Name, success);

            if (!success)
            {
                IsTransitioning = false;
                // previous was read before the await, so the rollback goes to the slot that was
                // confirmed when this call began.
                int initialIndex = previous;
                ApplyFromModel(new Action(() => SelectedIndex = initialIndex));
                return false;
            }

            // The confirmed index moves only after the device has accepted the write.
            _lastConfirmedIndex = index;

            // Re-read the just-activated slot so the device's stored values are reflected.
            CameraFramePreset? fresh = await Model.Camera_GetFramePresetAsync(index);
            if (fresh is not null)
            {
                _slotValues[index] = fresh;
            }

            // This awaits the group's poll, which clears IsTransitioning and recomputes dirty once
            // the camera settles.
            await _waitForTransitionThenRefresh();
            return true;
        }
    }
}
