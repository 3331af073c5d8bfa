using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

/// <summary>
/// Combined payload sent on every heartbeat and on progress transitions. Carries the
/// script's translateY together with the active-word indices and the viewport-position
/// flags so the host can update its progress bar, status icon, and scrubber thumb.
/// </summary>
/// <param name="TranslateY">Current scroll offset in pixels (negative scrolls text up).</param>
/// <param name="SaidStart">Index of the first currently-lit word, or −1 when none is lit.</param>
/// <param name="SaidEnd">Exclusive end index of the lit range, or −1 when none is lit.</param>
/// <param name="CurrentWord">Index of the word currently being spoken, or −1 when none.</param>
/// <param name="IsAutoScrolling">True while the rAF coroutine is animating.</param>
/// <param name="IsWaitingForLoop">True while the script is paused at the end of a loop pass.</param>
/// <param name="ContentHeight">Total height of the rendered AST in pixels.</param>
/// <param name="ViewportHeight">CSS-pixel height of the viewport container.</param>
/// <param name="CssViewportWidth">CSS-pixel width of the viewport (used by the chat-area sync).</param>
/// <param name="CssViewportHeight">CSS-pixel height of the viewport (used by the chat-area sync).</param>
public record ScrollStateNotification(
    [property: JsonPropertyName("translateY")] double TranslateY,
    [property: JsonPropertyName("saidStart")] int SaidStart,
    [property: JsonPropertyName("saidEnd")] int SaidEnd,
    [property: JsonPropertyName("currentWord")] int CurrentWord,
    [property: JsonPropertyName("isAutoScrolling")] bool IsAutoScrolling,
    [property: JsonPropertyName("isWaitingForLoop")] bool IsWaitingForLoop,
    [property: JsonPropertyName("contentHeight")] int ContentHeight,
    [property: JsonPropertyName("viewportHeight")] int ViewportHeight,
    [property: JsonPropertyName("cssViewportWidth")] int CssViewportWidth,
    [property: JsonPropertyName("cssViewportHeight")] int CssViewportHeight);
