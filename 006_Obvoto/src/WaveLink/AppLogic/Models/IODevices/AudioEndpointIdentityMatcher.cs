/*
 * Picks the one candidate whose endpoint identity matches a saved identity by trying tiers in a
 * fixed order: exact endpoint id, then stable id, WaveLink device id, instance path, container id
 * and friendly name. The first tier with exactly one match wins, and its tier is reported through
 * the out parameter. A tier with several matches calls the ambiguity callback and falls through to
 * the next tier. If no tier is unique, the method returns null with a null tier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvoto.WaveLink.AppLogic.Datatypes.Extensions;
using Obvoto.WaveLink.AppLogic.Models.Utility;

namespace Obvoto.WaveLink.AppLogic.Models.IODevices;

internal static class AudioEndpointIdentityMatcher
{
    internal static T? FindUniqueMatch<T>(
        AudioEndpointIdentity identity,
        IReadOnlyCollection<T> candidates,
        Func<T, AudioEndpointIdentity> getIdentity,
        out AudioEndpointMatchTier? matchedTier,
        Action<AudioEndpointMatchTier, int>? onAmbiguous = null)
        where T : class
    {
        // The projection is made into an array so that getIdentity runs once per candidate, not
        // once per tier.
        var candidateIdentities = candidates.Select(candidate => (Candidate: candidate, Identity: getIdentity(candidate))).ToArray();
        var exactMatches = candidateIdentities
            .Where(candidate => identity.EndpointId == candidate.Identity.EndpointId)
            .ToArray();
        if (exactMatches.Length == 1)
        {
            matchedTier = AudioEndpointMatchTier.Endpoint;
            return exactMatches[0].Candidate;
        }
        // Ambiguity does not end the search, because a later, stricter tier may still narrow the
        // result to one candidate.
        if (exactMatches.Length > 1)
        {
            onAmbiguous?.Invoke(AudioEndpointMatchTier.Endpoint, exactMatches.Length);
        }

        // Each tier scans every candidate, not just the earlier ambiguous ones. For example, if X
        // and Y share the endpoint id but only X has the saved stable id, onAmbiguous(Endpoint, 2)
        // fires and the StableId tier then returns X.
        foreach (var tier in GetFallbackTiers(identity))
        {
            var matches = candidateIdentities.Where(candidate => tier.Matches(candidate.Identity)).ToArray();
            if (matches.Length == 1)
            {
                matchedTier = tier.Tier;
                return matches[0].Candidate;
            }
            if (matches.Length > 1)
            {
                onAmbiguous?.Invoke(tier.Tier, matches.Length);
            }
        }

        // This is also reached with an empty candidate collection, where every tier finds zero
        // matches.
        matchedTier = null;
        return null;
    }

    /// <summary>
    /// The array order sets the tier priority, and each lambda captures the saved identity. A blank
    /// value on either side never matches. The instance path and container tiers also require equal
    /// endpoint names, and the name tier accepts only hardware candidates.
    /// </summary>
    private static (AudioEndpointMatchTier Tier, Func<AudioEndpointIdentity, bool> Matches)[] GetFallbackTiers(AudioEndpointIdentity identity) =>
    [
        (AudioEndpointMatchTier.StableId, candidate =>
            !string.IsNullOrWhiteSpace(identity.StableId) &&
            !string.IsNullOrWhiteSpace(candidate.StableId) &&
            identity.StableId.Equals(candidate.StableId, StringComparison.Ordinal) &&
            IsDeviceTypeMatch(identity, candidate)),
        (AudioEndpointMatchTier.WaveLinkDeviceId, candidate =>
            !string.IsNullOrWhiteSpace(identity.WaveLinkDeviceId) &&
            !string.IsNullOrWhiteSpace(candidate.WaveLinkDeviceId) &&
            identity.WaveLinkDeviceId.Equals(candidate.WaveLinkDeviceId, StringComparison.OrdinalIgnoreCase) &&
            IsDeviceTypeMatch(identity, candidate)),
        (AudioEndpointMatchTier.InstancePath, candidate =>
            !string.IsNullOrWhiteSpace(identity.InstancePath) &&
            !string.IsNullOrWhiteSpace(candidate.InstancePath) &&
            identity.InstancePath.Equals(candidate.InstancePath, StringComparison.OrdinalIgnoreCase) &&
            IsEndpointNameMatch(identity, candidate) &&
            IsDeviceTypeMatch(identity, candidate)),
        (AudioEndpointMatchTier.ContainerId, candidate =>
            PnpContainerId.TryParseUsable(identity.ContainerId, out var identityContainer) &&
            PnpContainerId.TryParseUsable(candidate.ContainerId, out var candidateContainer) &&
            identityContainer == candidateContainer &&
            IsEndpointNameMatch(identity, candidate) &&
            IsDeviceTypeMatch(identity, candidate)),
        (AudioEndpointMatchTier.Name, candidate =>
            candidate.DeviceType.IsHardwareDevice() &&
            identity.FriendlyName is not null &&
            string.Equals(identity.FriendlyName, candidate.FriendlyName, StringComparison.Ordinal) &&
            IsDeviceTypeMatch(identity, candidate))
    ];

    /// <summary>
    /// The candidate name is compared ordinally, so a null or differently cased candidate name
    /// fails.
    /// </summary>
    private static bool IsEndpointNameMatch(AudioEndpointIdentity identity, AudioEndpointIdentity candidate) =>
        !string.IsNullOrWhiteSpace(identity.Name) && identity.Name.Equals(candidate.Name, StringComparison.Ordinal);

    /// <summary>
    /// Unknown on either side acts as a wildcard, so an Unknown saved type matches a candidate of
    /// any type.
    /// </summary>
    private static bool IsDeviceTypeMatch(AudioEndpointIdentity identity, AudioEndpointIdentity candidate) =>
        identity.DeviceType == AudioDeviceType.Unknown ||
        candidate.DeviceType == AudioDeviceType.Unknown ||
        identity.DeviceType == candidate.DeviceType;
}
