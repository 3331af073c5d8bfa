namespace Obvoto.BaseClasses.Core.Entitlements;

/// <summary>One feature's remembered entitlement.</summary>
public sealed record CachedEntitlement(string VariantId, bool IsActive, DateTimeOffset? ExpiresAtUtc, DateTimeOffset CheckedAtUtc);
