using Obvoto.Prompter.Datatypes.Enums;

namespace Obvoto.Prompter.Datatypes.Records;

/// <summary>
/// Settings for a mock chat account used in the prompter editor preview.
/// </summary>
/// <param name="Id">The unique identifier of the mock account.</param>
/// <param name="Platform">The platform of this mock account.</param>
/// <param name="DisplayName">The display name to use.</param>
/// <param name="AvatarFileName">The avatar file name, if any.</param>
/// <param name="DemoBroadcastTitle">The broadcast title to use during preview.</param>
/// <param name="ForceLive">Whether this mock account is forced to be considered live.</param>
internal sealed record MockChatAccountRecord(
    Guid Id,
    ChatPlatform Platform,
    string DisplayName,
    string AvatarFileName,
    string DemoBroadcastTitle,
    bool ForceLive);
