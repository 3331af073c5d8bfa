using System;

namespace Obvoto.WaveLink.AppLogic.Models.IODevices;

/// <summary>
///   Derives the internal endpoint identity for Obvoto virtual adapters.
/// </summary>
/// <remarks>
///   Endpoint names may carry one or more trailing copies of the adapter
///   suffix. Device identity therefore strips EVERY trailing copy of the
///   suffix, so multi-suffixed names always resolve to the same device.
/// </remarks>
internal static class VirtualAudioEndpointNaming
{
    public const string AdapterSuffix = " (Obvoto Virtual Audio)";

    /// <summary>
    ///   Strips every trailing copy of the Obvoto adapter suffix from the name.
    /// </summary>
    public static string StripAdapterSuffix(string? name)
    {
        if (string.IsNullOrWhiteSpace(name))
        {
            // Null becomes an empty string; whitespace comes back unchanged.
            return name ?? string.Empty;
        }

        var canonical = name!;
        // Ordinal match, so the suffix must match exactly, including case and the leading space.
        while (canonical.EndsWith(AdapterSuffix, StringComparison.Ordinal))
        {
            var trimmed = canonical[..^AdapterSuffix.Length];
            // A name that is nothing but suffix keeps one copy rather than becoming empty.
            // Example: " (Obvoto Virtual Audio)" is returned as is, while "Mic" plus the suffix
            // twice becomes "Mic".
            if (string.IsNullOrWhiteSpace(trimmed))
            {
                break;
            }

            canonical = trimmed;
        }

        return canonical;
    }
}
