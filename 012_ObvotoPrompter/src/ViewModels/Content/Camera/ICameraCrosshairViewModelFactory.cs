/*
 * Builds a CameraCrosshairViewModel for one prompter from its display, serial number, window
 * controller and an existing display settings view model.
 */
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Models.Prompter.Display;
using Obvoto.Prompter.ViewModels.Content.Display;

namespace Obvoto.Prompter.ViewModels.Content.Camera;

internal interface ICameraCrosshairViewModelFactory
{
    CameraCrosshairViewModel Create(
        IPrompterDisplay prompterDisplay,
        string serialNumber,
        PrompterWindowController prompterWindowController,
        DisplaySettingsViewModel displaySettings);
}
