namespace Obvoto.Prompter.Services.Chat;

/// <summary>
/// A chat account or channel as a platform provider describes it: the name shown, the platform's
/// id for it, and its avatar. A placeholder profile is one the provider could not look up.
/// </summary>
internal sealed record ChatUserInfo(string DisplayName, string? Identifier, Uri Thumbnail, bool IsProfilePlaceholder = false);
