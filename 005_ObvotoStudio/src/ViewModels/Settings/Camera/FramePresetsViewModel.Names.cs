/*
 * Renames the selected slot on the device. The input is normalized first, and a name that is
 * already shown causes no write. The local Name changes only after the device accepts the write.
 */
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;

namespace Obvoto.Studio.ViewModels.Settings.Camera
{
    internal partial class FramePresetsViewModel
    {
        [RelayCommand]
        private async Task RenameSelectedPresetAsync(string? text)
        {
            int index = SelectedIndex;
            // A null text is ignored, but an empty string goes through and clears the label.
            if (!IsValidIndex(index) || text is null)
            {
                return;
            }

            FramePresetOptionViewModel option = Presets[index];
            // Trim the name and cap it at MaxNameLength characters.
            string trimmed = text.Trim();
            if (trimmed.Length > MaxNameLength)
            {
                // The name is capped first and then trimmed again, so a 40-character input cut to
                // 32 characters can end up shorter if the cut leaves trailing spaces.
                trimmed = trimmed[..MaxNameLength].TrimEnd();
            }

            if (trimmed == option.DisplayName)
            {
                return;
            }

            bool success = await Model.Camera_SetFramePresetNameAsync(index, trimmed);
            Log.LogInformation("Camera setting write: FramePresetName = {Value} on {Device}; success: {Succeeded}", trimmed, Model.Info?.Name, success);
            if (!success)
            {
                return;
            }

            // An empty name clears the custom label.
            option.Name = trimmed.Length == 0 ? null : trimmed;
        }
    }
}
