/*
 * Builds a DisplayModeViewModel for one prompter from its display, serial number and window
 * controller.
 */
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Models.Prompter.Display;

namespace Obvoto.Prompter.ViewModels.Content.Display;

internal interface IDisplayModeViewModelFactory
{
    DisplayModeViewModel Create(
        IPrompterDisplay prompterDisplay,
        string serialNumber,
        PrompterWindowController prompterWindowController);
}
