using System.Diagnostics.CodeAnalysis;

namespace Obvoto.WaveLink.AppLogic.Models.Utility;

/// <summary>
/// Container-ID predicates shared by the endpoint resolvers, which reject the Microsoft NODRIVER placeholder id as unusable.
/// </summary>
internal static class PnpContainerId
{
    /// <summary><c>{00000000-0000-0000-FFFF-FFFFFFFFFFFF}</c> - never a real container ID.</summary>
    private static readonly Guid NoContainer = new("00000000-0000-0000-FFFF-FFFFFFFFFFFF");

    /// <summary>
    /// A null or unparsable string is unusable, and so is the NODRIVER placeholder.
    /// </summary>
    internal static bool TryParseUsable([NotNullWhen(true)] string? containerId, out Guid container)
        => Guid.TryParse(containerId, out container) && container != NoContainer;

    internal static bool IsUsable([NotNullWhen(true)] string? containerId)
        => TryParseUsable(containerId, out _);
}
