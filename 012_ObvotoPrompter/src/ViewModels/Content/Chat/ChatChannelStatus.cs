namespace Obvoto.Prompter.ViewModels.Content.Chat;

/// <summary>
/// The state a chat channel card shows. The view model sets IsLive, Error and NotAccessible,
/// which the card reads as Live, Expired and Unavailable.
/// </summary>
public enum ChatChannelStatus
{
    Offline,
    Live,
    Expired,
    Unavailable,
    IsLive = Live,
    Error = Expired,
    NotAccessible = Unavailable,
}
