using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// Payload for the <c>visibleTextChanged</c> notification message. Carries the extracted
/// per-line text rows for client-side OCR — no images, just the font metrics and per-line
/// colour timeline the host needs to reconstruct phrases via the world-to-screen transform.
/// </summary>
/// <param name="Lines">One <see cref="PrompterVisibleLine"/> per visible line.</param>
public record VisibleTextChangedNotification(
    [property: JsonPropertyName("lines")] PrompterVisibleLine[]? Lines);
