namespace Obvoto.WaveCast.Services;

/// <summary>
/// The kind of a network adapter, numbered as the engine reports it; any other number is shown
/// with the generic network icon.
/// </summary>
public enum AdapterType
{
    Ethernet = 1,
    WiFi = 2,
}
