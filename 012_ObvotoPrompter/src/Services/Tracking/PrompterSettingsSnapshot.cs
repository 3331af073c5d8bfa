namespace Obvoto.Prompter.Services.Tracking;

using Obvoto.EventTracking;

/// <summary>
/// The prompter's snapshot of user-chosen settings: how many scripts are saved, which chat
/// providers are connected, and which appearance sections were changed.
/// </summary>
/// <param name="ScriptCount">The number of saved scripts, or null when unknown.</param>
/// <param name="ConnectedChatPlatforms">The connected chat platforms.</param>
/// <param name="AppearanceChanged">The appearance sections that were changed.</param>
public sealed record PrompterSettingsSnapshot(
    int? ScriptCount,
    IReadOnlyList<ChatProvider> ConnectedChatPlatforms,
    IReadOnlyList<string> AppearanceChanged
);
