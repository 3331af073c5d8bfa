/*
 * Builds a ChatModeViewModel bound to a content controller and scoped by a device key.
 */
using Obvoto.Prompter.Controller;

namespace Obvoto.Prompter.ViewModels.Content.Chat;

internal interface IChatModeViewModelFactory
{
    ChatModeViewModel Create(
        PrompterContentController prompterContentController,
        string deviceScopeKey);
}
