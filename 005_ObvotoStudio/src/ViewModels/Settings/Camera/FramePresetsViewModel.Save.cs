/*
 * Stores the camera's current framing into the selected slot on the device. After a successful
 * save it reads that slot back, so the dirty comparison uses what the device actually stored.
 */
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.Studio.Common.Services;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.ViewModels.Settings.Camera
{
    internal partial class FramePresetsViewModel
    {
        /// <summary>
        /// Re-evaluated through RefreshDirtyState and through the NotifyCanExecuteChangedFor
        /// attributes on SelectedIndex and IsTransitioning.
        /// </summary>
        private bool CanSavePreset() => IsDirty;

        [RelayCommand(CanExecute = nameof(CanSavePreset))]
        private async Task SavePresetAsync()
        {
            int index = SelectedIndex;
            if (!IsValidIndex(index))
            {
                return;
            }

            bool success = await Model.Camera_SaveFramePresetAsync(index);
            Log.LogInformation("Camera setting write: SaveFramePreset = {Value} on {Device}; success: {Succeeded}", index, Model.Info?.Name, success);
            if (!success)
            {
                // On failure the cached slot and the dirty state are left as they were.
                Log.LogWarning("Camera setting write failed: SaveFramePreset = {Value} on {Device}", index, Model.Info?.Name);
                return;
            }

            // Re-read the slot from the device so MatchesSelectedSlot compares against what
            // the hardware actually stored.
            CameraFramePreset? fresh = await Model.Camera_GetFramePresetAsync(index);
            // A null read-back keeps the old cached values, so the slot may still read dirty after
            // a save.
            if (fresh is not null)
            {
                _slotValues[index] = fresh;
            }

            RefreshDirtyState();
        }
    }
}
