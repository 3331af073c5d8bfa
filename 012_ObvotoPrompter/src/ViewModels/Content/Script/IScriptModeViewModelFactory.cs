using Obvoto.Prompter.Controller;

namespace Obvoto.Prompter.ViewModels.Content.Script;

internal interface IScriptModeViewModelFactory
{
    /// <summary>
    /// deviceScopeKey scopes state to one device.
    /// </summary>
    ScriptModeViewModel Create(
        PrompterContentController prompterContentController,
        string deviceScopeKey);
}
