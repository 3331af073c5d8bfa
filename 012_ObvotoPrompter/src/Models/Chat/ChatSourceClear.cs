using System.Text.Json;
using Google.Apis.YouTube.v3.Data;

namespace Obvoto.Prompter.Models.Chat;

/// <summary>
/// Removal notice that clears all chat of one source.
/// </summary>
/// <param name="SourceId">The id of the chat source to clear.</param>
internal sealed record ChatSourceClear(string SourceId) : ChatRemoval(SourceId);
