using Obvoto.Prompter.Datatypes.Enums;
using Obvoto.Prompter.Models.Chat;

namespace Obvoto.Prompter.ViewModels.Content.Chat;

/// <summary>
///     Bindable wrapper around a watched chat channel for the chat demo settings tab.
/// </summary>
internal sealed class WatchedChatChannelViewModel(ConnectedChatModel model)
{
    internal ConnectedChatModel Model { get; } = model;

    public string? DisplayName => Model.DisplayName;
    public Uri? Thumbnail => Model.Thumbnail;
    public ChatPlatform Platform => Model.Platform;
}
