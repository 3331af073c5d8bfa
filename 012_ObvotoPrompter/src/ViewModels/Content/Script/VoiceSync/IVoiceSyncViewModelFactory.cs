/*
 * Creates a VoiceSyncViewModel for a device scope key, wired to the given content controller.
 */
using Obvoto.Prompter.Controller;

namespace Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;

internal interface IVoiceSyncViewModelFactory
{
    VoiceSyncViewModel Create(string deviceScopeKey, PrompterContentController prompterContentController);
}
