using Obvoto.EGAVDeviceSupport;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Datatypes.Devices;

namespace Obvoto.Prompter.ViewModels.Content.Script;

internal interface IScriptModeViewModelFactory
{
    /// <summary>
    /// deviceScopeKey scopes state to one device; the prompter type and model (null for a
    /// virtual prompter) choose the device-specific defaults.
    /// </summary>
    ScriptModeViewModel Create(
        PrompterContentController prompterContentController,
        string deviceScopeKey,
        PrompterType prompterType,
        PROMPTER_DEVICE_TYPE? prompterModel);
}
