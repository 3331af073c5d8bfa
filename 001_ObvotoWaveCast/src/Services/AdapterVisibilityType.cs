namespace Obvoto.WaveCast.Services;

/// <summary>
/// How the engine rates a network adapter for Wave Cast, numbered as the engine reports it.
/// </summary>
public enum AdapterVisibilityType
{
    NotRecommended = 0,
    Visible = 1,
    Recommended = 2,
}
