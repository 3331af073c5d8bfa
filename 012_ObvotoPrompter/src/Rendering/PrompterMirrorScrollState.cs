/*
 * Carries a mirror scroll snapshot as JSON: a fractional vertical translation plus integer
 * SaidStart, SaidEnd and CurrentWord values.
 */
using System.Text.Json.Serialization;

namespace Obvoto.Prompter.Rendering;

public record PrompterMirrorScrollState(
    [property: JsonPropertyName("translateY")]
    double TranslateY,
    [property: JsonPropertyName("saidStart")]
    int SaidStart,
    [property: JsonPropertyName("saidEnd")]
    int SaidEnd,
    [property: JsonPropertyName("currentWord")]
    int CurrentWord);
