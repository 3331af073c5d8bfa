using System.Net.Http;
using System.Text.Json;
using Obvoto.BaseClasses.Core.Extensions;
using Obvoto.Prompter.Models.Chat.Twitch.Api;
using Obvoto.Prompter.Rendering;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.Models.Chat.Twitch;

/// <summary>
/// Turns the badge references of a chat message (set id and version) into the label and image
/// the renderer shows. The global and the channel's badge sets are fetched once per channel from
/// Helix; a channel badge replaces a global one of the same set and version.
/// </summary>
internal sealed class TwitchChatBadgeResolver(IChatAuthProvider authProvider, HttpClient httpClient, ILogger logger)
{
    private readonly Dictionary<string, Task<Dictionary<(string SetId, string Id), TwitchChatBadgeVersion>>> _sets = new();
    private readonly Lock _lock = new();

    /// <summary>
    /// Starts fetching the channel's badges, so the first messages of a session need not wait.
    /// </summary>
    public void StartSession(string broadcasterId, CancellationToken ct) => _ = GetBadgesAsync(broadcasterId, ct);

    public async Task<PrompterChatBadge[]> ResolveAsync(string broadcasterId, TwitchChatBadge[]? badges, CancellationToken ct)
    {
        if (badges is null || badges.Length == 0)
            return [];

        Dictionary<(string, string), TwitchChatBadgeVersion> known = await GetBadgesAsync(broadcasterId, ct);
        // A badge Twitch does not describe keeps its set id and goes without label and image.
        return [.. badges.Select(badge => known.TryGetValue((badge.SetId, badge.Id), out TwitchChatBadgeVersion? version)
            ? new PrompterChatBadge(badge.SetId, version.Title, version.ImageUrl1x)
            : new PrompterChatBadge(badge.SetId, null, null))];
    }

    private Task<Dictionary<(string SetId, string Id), TwitchChatBadgeVersion>> GetBadgesAsync(string broadcasterId, CancellationToken ct)
    {
        using (_lock.EnterScope())
        {
            if (!_sets.TryGetValue(broadcasterId, out var badges) || badges.IsFaulted || badges.IsCanceled)
            {
                badges = FetchBadgesAsync(broadcasterId, ct);
                _sets[broadcasterId] = badges;
            }
            return badges;
        }
    }

    private async Task<Dictionary<(string SetId, string Id), TwitchChatBadgeVersion>> FetchBadgesAsync(string broadcasterId, CancellationToken ct)
    {
        Dictionary<(string, string), TwitchChatBadgeVersion> badges = new();
        foreach (string url in new[] { "https://api.twitch.tv/helix/chat/badges/global", $"https://api.twitch.tv/helix/chat/badges?broadcaster_id={Uri.EscapeDataString(broadcasterId)}" })
        {
            try
            {
                using HttpResponseMessage response = await AuthorizedChatRequestHelper.SendAuthorizedAsync(authProvider, httpClient, url, ct);
                await response.EnsureSuccessStatusCodeWithBodyAsync(ct);
                string json = await response.Content.ReadAsStringAsync(ct);
                foreach (TwitchChatBadgeSet set in JsonSerializer.Deserialize(json, TwitchJsonContext.Default.TwitchChatBadgeSetsResponse)?.Data ?? [])
                    foreach (TwitchChatBadgeVersion version in set.Versions)
                        badges[(set.SetId, version.Id)] = version;
            }
            catch (Exception ex) when (ex is not OperationCanceledException)
            {
                // Without badge data the messages still show, only without badge images.
                logger.LogWarning(ex, "Fetching Twitch chat badges from {Url} failed.", url);
            }
        }
        return badges;
    }
}
