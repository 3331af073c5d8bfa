/*
 * Pairs a chat provider with its viewer count for JSON serialization.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

public record PrompterPlatformViewerCount(
    [property: JsonPropertyName("provider")] PrompterChatProvider Provider,
    [property: JsonPropertyName("viewers")] int Viewers);
