/*
 * Carries an array of viewer count entries under the JSON key "counts".
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

public record ChatFakeViewerCountsNotification([property: JsonPropertyName("counts")] PrompterPlatformViewerCount[] Counts);
